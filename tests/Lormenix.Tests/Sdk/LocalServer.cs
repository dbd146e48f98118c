using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Lormenix.Tests.Sdk
{
    public record SeenRequest(string Method, string Url, Dictionary<string, string> Headers, string Body);

    // A listener on 127.0.0.1 (free port) that records each request and answers with (status, JSON body).
    public sealed class LocalServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public LocalServer(Func<SeenRequest, (int Status, string Body)> answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://{IPAddress.Loopback}:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    var request = context.Request;
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string key in request.Headers) headers[key] = request.Headers[key];
                    var seen = new SeenRequest(request.HttpMethod, Uri.UnescapeDataString(request.RawUrl), headers,
                        new StreamReader(request.InputStream).ReadToEnd());
                    lock (Requests) Requests.Add(seen);
                    var (status, body) = answer(seen);
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    await context.Response.OutputStream.WriteAsync(bytes);
                    context.Response.Close();
                }
            });
        }

        public string Url { get; }

        public List<SeenRequest> Requests { get; } = new List<SeenRequest>();

        public void Dispose() => listener.Close();
    }
}
