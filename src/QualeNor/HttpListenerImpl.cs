/*
 * Runs an HttpListener on a background thread and passes each request body to the recvEventNotify
 * callback. Start must succeed before Stop; Stop closes the listener, which ends the receive loop.
 */
using QualeNor;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MyHttpListener
{
    //事件接收：在端口上监听平台推送的事件，请求体交给recvEventNotify
    public class HttpListenerImpl
    {
        private HttpListener m_listener;

        public RecvEventNotify recvEventNotify { get; set; }
        public string errorMessage { get; set; }
        public string listenPort { get; set; }

        public bool Start(int port)
        {
            HttpListener listener = new HttpListener();
            try
            {
                // The "+" wildcard binds every host name on the port.
                listener.Prefixes.Add("http://+:" + port + "/");
                listener.Start();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                // A listener that failed to start is closed here, and errorMessage holds the
                // reason for the caller.
                listener.Close();
                return false;
            }
            m_listener = listener;
            listenPort = port.ToString();
            Thread thread = new Thread(() => Receive(listener));
            // As a background thread, it does not keep the process alive after the forms close.
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        public bool Stop()
        {
            try
            {
                // Called before a successful Start, m_listener is null; the resulting exception is
                // caught, so Stop returns false.
                m_listener.Close();
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
        }

        private void Receive(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext blocks until a request arrives; it throws once the listener is
                    // closed, which ends the thread.
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        // The callback runs on the listener thread. An exception in it, including
                        // a null recvEventNotify, makes the response a 500.
                        recvEventNotify(reader.ReadToEnd());
                    }
                    context.Response.StatusCode = 200;
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        //本机地址：第一个启用的非回环网卡上该协议族的地址，IPv6加方括号；没有则为回环地址
        public static string GetLocalIP(bool ipv6)
        {
            AddressFamily family = ipv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;
            IPAddress address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == family) ?? (ipv6 ? IPAddress.IPv6Loopback : IPAddress.Loopback);
            // IPv6 addresses get brackets so they can be put straight into a URL, for example
            // "[::1]".
            return ipv6 ? "[" + address + "]" : address.ToString();
        }
    }
}
