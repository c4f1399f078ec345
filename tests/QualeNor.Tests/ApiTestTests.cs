using GlobalCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QualeNor.Tests
{
    public class ApiTestTests
    {
        /// <summary>
        /// Port 0 makes the system pick an unused loopback port. The probe is stopped so the caller
        /// can bind that port again.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // answers one request with the given status and body, after checking its signature as the gateway does,
        // with the signed path written out by the test; gives back what it saw
        private static Task<string> Gateway(int port, string signedPath, int status, string answer)
        {
            // The listener starts before the task does, so the port is already bound when the
            // client under test connects.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    // Only one request is answered. Later connections to the port are refused.
                    listener.Stop();
                    string method = reader.ReadLine().Split(' ')[0];
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line = reader.ReadLine(); line.Length > 0; line = reader.ReadLine())
                    {
                        headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
                    }
                    // Without Content-Length the body is empty. The count is taken as chars, which
                    // equals the byte count only for ASCII bodies such as the ones these tests
                    // send.
                    char[] body = new char[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                    reader.ReadBlock(body, 0, body.Length);
                    // The string to sign is the method, Accept, Content-Type, the three x-ca
                    // headers, then the path as the test wrote it. A client therefore passes only
                    // if it builds the same path and query order.
                    string text = method + "\n" + headers["Accept"] + "\n" + headers["Content-Type"] + "\nx-ca-key:" + headers["X-Ca-Key"]
                        + "\nx-ca-nonce:" + headers["X-Ca-Nonce"] + "\nx-ca-timestamp:" + headers["X-Ca-Timestamp"] + "\n" + signedPath;
                    string signature = Convert.ToBase64String(new HMACSHA256(Encoding.UTF8.GetBytes("secret1")).ComputeHash(Encoding.UTF8.GetBytes(text)));
                    // The client must also name exactly these three headers, in this order.
                    bool signed = signature == headers["X-Ca-Signature"] && headers["X-Ca-Signature-Headers"] == "x-ca-key,x-ca-nonce,x-ca-timestamp";
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    // A bad signature gives 401 whatever status the test asked for. Connection:
                    // close ends the exchange after one answer.
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + (signed ? status : 401) + " Answer\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                    client.GetStream().Write(head, 0, head.Length);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                    // For example: "signed POST key1 {\"pageNo\":1}".
                    return (signed ? "signed " : "unsigned ") + method + " " + headers["X-Ca-Key"] + " " + new string(body);
                }
            });
        }

        private static readonly Dictionary<string, string> Headers = new Dictionary<string, string>
        {
            { "Accept", "application/json" },
            { "ContentType", "application/json;charset=UTF-8" }
        };

        [Fact]
        public async Task ApiTestSendsASignedRequestAndShowsTheAnswerIndented()
        {
            int port = FreePort();
            Task<string> gateway = Gateway(port, "/artemis/api/resource/v1/cameras", 200, "{\"code\":\"0\",\"msg\":\"success\"}");
            FormDriver.Run(d =>
            {
                d.Get<TextBox>("appKeyTextBox").Text = "key1";
                d.Get<TextBox>("appSecretTextBox").Text = "secret1";
                d.Get<TextBox>("serverIPTextBox").Text = "127.0.0.1";
                d.Get<TextBox>("serverPortTextBox").Text = port.ToString();
                d.Get<RadioButton>("httpRadioButton").Checked = true;
                d.Get<TextBox>("apiTextBox").Text = "/api/resource/v1/cameras";
                d.Get<RichTextBox>("bodyTextBox").Text = "{\"pageNo\":1}";
                d.Click("apiTestButton");
                // The answer must come back indented by two spaces. Carriage returns are dropped
                // so the line endings don't matter.
                Assert.Contains("{\n  \"code\": \"0\",\n  \"msg\": \"success\"\n}", d.Get<RichTextBox>("responseTextBox").Text.Replace("\r", ""));
                Assert.Contains("ServerPort=" + port, d.Ini());
                // The trailing \n makes this fail on "https".
                Assert.Contains("ProtocolType=http\n", d.Ini().Replace("\r", ""));
            });
            // Awaited after the form has closed, so a failure inside the gateway surfaces here.
            Assert.Equal("signed POST key1 {\"pageNo\":1}", await gateway);
        }

        [Fact]
        public async Task QueryParametersAreSignedSortedByName()
        {
            int port = FreePort();
            Task<string> gateway = Gateway(port, "/artemis/api/x?a=1&b=2&c=3", 200, "ok");
            // Sent as c, a, b and signed as a, b, c. This passes only if the client sorts the
            // query by name before signing.
            Assert.Equal("ok", HttpClientImpl.Get("http://127.0.0.1:" + port + "/artemis/api/x?c=3&a=1&b=2", Headers, "key1", "secret1", 10));
            Assert.StartsWith("signed GET", await gateway);
        }

        [Fact]
        public async Task AnErrorStatusGivesBackItsBody()
        {
            int port = FreePort();
            Task<string> gateway = Gateway(port, "/artemis/api/x", 404, "{\"code\":\"404\"}");
            // A 404 gives back its body as text rather than throwing.
            Assert.Equal("{\"code\":\"404\"}", HttpClientImpl.Delete("http://127.0.0.1:" + port + "/artemis/api/x", Headers, "key1", "secret1", 10));
            await gateway;
        }

        [Fact]
        public void AnUnreachableServerGivesText()
        {
            // Nothing listens on a fresh free port. The call must still return some text instead
            // of throwing.
            string answer = HttpClientImpl.Put("http://127.0.0.1:" + FreePort() + "/artemis/api/x", Headers, "key1", "secret1", "{}", 10);
            Assert.False(string.IsNullOrEmpty(answer));
        }
    }
}
