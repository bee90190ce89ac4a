using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Valtanix.Web;
using Xunit;
using WebRequest = Valtanix.Web.WebRequest;
using WebResponse = Valtanix.Web.WebResponse;

namespace Valtanix.Tests
{
    public class WebRequestTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Uri uri = new Uri("http://127.0.0.1:" + FreePort() + "/");

        public WebRequestTests()
        {
            listener.Prefixes.Add(uri.ToString());
            listener.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        // Answers one request with the status and body; gives the method, content type and body that reached the server.
        private async Task<string> Answer(int status, string body)
        {
            var context = await listener.GetContextAsync();
            string received;
            using (var reader = new StreamReader(context.Request.InputStream))
                received = context.Request.HttpMethod + " " + context.Request.ContentType + " " + reader.ReadToEnd();
            context.Response.StatusCode = status;
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            return received;
        }

        private static async Task<WebResponse> Send(WebRequest request)
        {
            var completed = new TaskCompletionSource<WebResponse>();
            request.Send(completed.SetResult);
            var response = await completed.Task.WaitAsync(TimeSpan.FromSeconds(30));
            Assert.Same(response, request.Response);
            return response;
        }

        [Fact]
        public async Task GetGivesTheBody()
        {
            var server = Answer(200, "hello");
            var response = await Send(new WebRequest(uri));

            Assert.True(response.success);
            Assert.Equal(200, response.code);
            Assert.Equal("hello", response.Text);
            Assert.Equal("GET  ", await server);
        }

        [Fact]
        public async Task PostSendsThePlainPayload()
        {
            var server = Answer(200, "");
            var response = await Send(new WebRequest(uri, new PlainPayload(Encoding.UTF8.GetBytes("a=1"), "text/plain")));

            Assert.True(response.success);
            Assert.Equal("POST text/plain a=1", await server);
        }

        [Fact]
        public async Task ErrorStatusAndRefusedConnectionFail()
        {
            var server = Answer(404, "not here");
            var response = await Send(new WebRequest(uri));
            Assert.False(response.success);
            Assert.Equal(404, response.code);
            Assert.Equal("not here", response.Text);
            Assert.NotNull(response.message);
            await server;

            response = await Send(new WebRequest(new Uri("http://127.0.0.1:" + FreePort() + "/")));
            Assert.False(response.success);
            Assert.NotNull(response.message);
            Assert.Equal(0, response.code);
        }

        [Fact]
        public async Task BodyCutShortFails()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var server = Task.Run(() =>
            {
                using (var client = socket.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream);
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    var bytes = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100\r\n\r\nshort");
                    stream.Write(bytes, 0, bytes.Length);
                }
            });
            var response = await Send(new WebRequest(new Uri("http://127.0.0.1:" + ((IPEndPoint)socket.LocalEndpoint).Port + "/")));
            await server;
            socket.Stop();

            Assert.False(response.success);
            Assert.NotNull(response.message);
        }
    }
}
