/*
 * Sends HTTP requests to the gateway and returns the response body as a string. The four public
 * verbs all funnel into Send. Send builds the request, adds the key, nonce and timestamp headers,
 * and signs them with Sign. Any failure comes back as text, the error body or an error message,
 * through the same return value as a success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace GlobalCommon
{
    //OpenAPI网关请求：按网关的规则签名（X-Ca-Signature，HmacSHA256）
    public class HttpClientImpl
    {
        public static string Post(string url, Dictionary<string, string> headers, string appKey, string appSecret, string body, int timeout)
        {
            return Send("POST", url, headers, appKey, appSecret, body, timeout);
        }

        public static string Get(string url, Dictionary<string, string> headers, string appKey, string appSecret, int timeout)
        {
            return Send("GET", url, headers, appKey, appSecret, null, timeout);
        }

        public static string Put(string url, Dictionary<string, string> headers, string appKey, string appSecret, string body, int timeout)
        {
            return Send("PUT", url, headers, appKey, appSecret, body, timeout);
        }

        public static string Delete(string url, Dictionary<string, string> headers, string appKey, string appSecret, int timeout)
        {
            return Send("DELETE", url, headers, appKey, appSecret, null, timeout);
        }

        //签名字符串：方法、Accept、Content-Type、参与签名的头、/artemis起的路径（查询参数按名称排序）
        private static string Sign(string method, string accept, string contentType, string appKey, string nonce, string timestamp, Uri uri, string appSecret)
        {
            string path = uri.AbsolutePath;
            // Uri.Query includes the leading "?", so a length of 1 or less means there are no
            // parameters to add.
            if (uri.Query.Length > 1)
            {
                // Parameters are reordered by name only, using ordinal comparison, and their
                // values are kept as they are; for example, "?b=2&a=1" becomes "?a=1&b=2".
                path += "?" + string.Join("&", uri.Query.Substring(1).Split('&').OrderBy(p => p.Split('=')[0], StringComparer.Ordinal));
            }
            // The three x-ca lines must be exactly the headers listed in X-Ca-Signature-Headers,
            // in the same order, for the gateway to accept the signature.
            string text = method + "\n" + accept + "\n" + contentType + "\n"
                + "x-ca-key:" + appKey + "\n" + "x-ca-nonce:" + nonce + "\n" + "x-ca-timestamp:" + timestamp + "\n" + path;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(appSecret)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        private static string Send(string method, string url, Dictionary<string, string> headers, string appKey, string appSecret, string body, int timeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                // timeout is in seconds and is converted to the milliseconds HttpWebRequest
                // expects, for both connecting and reading.
                request.Timeout = timeout * 1000;
                request.ReadWriteTimeout = timeout * 1000;
                // The headers dictionary must contain both "Accept" and "ContentType"; a missing
                // key throws, and the general catch returns that error's message.
                request.Accept = headers["Accept"];
                request.ContentType = headers["ContentType"];
                // A fresh GUID nonce and a millisecond Unix timestamp are made for each call, so
                // no two requests carry the same signature.
                string nonce = Guid.NewGuid().ToString();
                string timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
                request.Headers["X-Ca-Key"] = appKey;
                request.Headers["X-Ca-Nonce"] = nonce;
                request.Headers["X-Ca-Timestamp"] = timestamp;
                request.Headers["X-Ca-Signature-Headers"] = "x-ca-key,x-ca-nonce,x-ca-timestamp";
                // Signing reads Accept and ContentType back from the request, so the signed values
                // match the headers that are actually sent.
                request.Headers["X-Ca-Signature"] = Sign(method, request.Accept, request.ContentType, appKey, nonce, timestamp, request.RequestUri, appSecret);
                // GET and DELETE pass a null body, so they set no ContentLength and never open the
                // request stream.
                if (body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (WebResponse response = request.GetResponse())
                {
                    return ReadBody(response);
                }
            }
            catch (WebException ex)
            {
                // When the server answered with an error status, its response is still read so the
                // caller sees the server's own error body.
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    return ex.Message;
                }
                using (response)
                {
                    string text = ReadBody(response);
                    // An empty error body falls back to the status, for example "404 Not Found".
                    return text.Length > 0 ? text : (int)response.StatusCode + " " + response.StatusDescription;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private static string ReadBody(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
