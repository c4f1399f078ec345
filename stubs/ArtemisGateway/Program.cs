// Stand-in for the video platform's OpenAPI gateway (the platform, which commands cameras and servers, can't be had).
// It listens on 127.0.0.1 under /artemis/, recomputes each request's X-Ca-Signature from what it received with the
// app key and secret it was started with, answers 401 with a JSON error when the key or signature is wrong, and
// otherwise 200 with {"code":"0","msg":"success","data":{"method":..,"path":..,"body":..}} built from the request.
// Start: dotnet run --project stubs/ArtemisGateway -- <port> <appKey> <appSecret>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace ArtemisGateway
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: ArtemisGateway <port> <appKey> <appSecret>");
                Environment.Exit(2);
            }
            string appKey = args[1];
            string appSecret = args[2];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/artemis/");
            listener.Start();
            Console.WriteLine("Gateway stand-in on http://127.0.0.1:" + args[0] + "/artemis/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                string path = request.RawUrl.Split('?')[0];
                bool valid = request.Headers["X-Ca-Key"] == appKey && request.Headers["X-Ca-Signature"] == Signature(request, appSecret);
                object answer = valid
                    ? new { code = "0", msg = "success", data = new { method = request.HttpMethod, path, body } }
                    : new { code = "0x02401007", msg = "AppKey or signature is wrong", data = (object)null };
                Console.WriteLine(request.HttpMethod + " " + request.RawUrl + " -> " + (valid ? 200 : 401));
                byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer));
                context.Response.StatusCode = valid ? 200 : 401;
                context.Response.ContentType = "application/json;charset=UTF-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        // method, Accept, Content-Type, each header named in X-Ca-Signature-Headers as "name:value", then the path
        // with its query parameters sorted by name; HMAC-SHA256 keyed with the app secret, in Base64
        private static string Signature(HttpListenerRequest request, string appSecret)
        {
            StringBuilder text = new StringBuilder();
            text.Append(request.HttpMethod).Append('\n');
            text.Append(request.Headers["Accept"]).Append('\n');
            text.Append(request.Headers["Content-Type"]).Append('\n');
            foreach (string name in (request.Headers["X-Ca-Signature-Headers"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                text.Append(name).Append(':').Append(request.Headers[name]).Append('\n');
            }
            string[] url = request.RawUrl.Split('?', 2);
            text.Append(url[0]);
            if (url.Length > 1)
            {
                text.Append('?').Append(string.Join("&", url[1].Split('&').OrderBy(p => p.Split('=')[0], StringComparer.Ordinal)));
            }
            using HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(appSecret));
            return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text.ToString())));
        }
    }
}
