// Shared by the stand-ins for outside web services that can't be had here (MyobAdvancedServer,
// XeroServer): an HttpListener on the loopback address 127.0.0.1 and a port its caller gives,
// answering each request with JSON written by JavaScriptSerializer.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace Stubs.Web
{
    public abstract class LoopbackJsonServer : IDisposable
    {
        protected static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        private readonly HttpListener _listener = new HttpListener();

        protected LoopbackJsonServer(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Task.Run(Listen);
        }

        /// <summary>"http://127.0.0.1:port/".</summary>
        public string BaseUrl { get; }

        /// <summary>A port that is free on the loopback address now.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Answers one request: path is below BaseUrl without its query, body the request's text.
        /// Returns the status; answer (null for none) is sent as JSON.
        /// </summary>
        protected abstract int Handle(HttpListenerRequest request, HttpListenerResponse response, string path, string body, out object answer);

        private async Task Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return; // stopped
                }
                Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            int status;
            object answer;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                lock (this)
                {
                    status = Handle(context.Request, context.Response, path, body, out answer);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = new { message = ex.Message };
            }
            context.Response.StatusCode = status;
            if (answer != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Json.Serialize(answer));
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
