/*
 * Runs an HttpListener on a free loopback port for each test instance and serves requests from a
 * background loop. GetHtml and PostJsonHtml are then checked against this server for normal
 * replies, an error status and an unreachable port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using obvinia.utils;
using Xunit;

public class HttpHelpTests : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly string url = "http://127.0.0.1:" + FreePort() + "/";

    public HttpHelpTests()
    {
        listener.Prefixes.Add(url);
        listener.Start();
        Task.Run(Serve);
    }

    static int FreePort()
    {
        // Port 0 lets the system pick a free port. It is released at once so that the HttpListener
        // can bind it.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        int port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        return port;
    }

    // GET 返回固定正文，/missing 返回 404，POST 原样返回请求体
    async Task Serve()
    {
        while (listener.IsListening)
        {
            // When Dispose closes the listener, this pending wait fails, and that ends the
            // background task.
            var context = await listener.GetContextAsync();
            // The body is read for every request. A GET has an empty body, so only a POST echoes
            // anything.
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            // /missing still gets the "你好" body. Only its 404 status tells it apart.
            if (context.Request.Url.AbsolutePath == "/missing") context.Response.StatusCode = 404;
            byte[] reply = Encoding.UTF8.GetBytes(context.Request.HttpMethod == "POST" ? body : "你好");
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }

    public void Dispose() => listener.Close();

    [Fact]
    public void GetHtml_ReturnsTheBodyAndThrowsOnError()
    {
        Assert.Equal("你好", HttpHelp.GetHtml(url));
        // Despite that body, the 404 status makes GetHtml throw HttpRequestException.
        Assert.Throws<HttpRequestException>(() => HttpHelp.GetHtml(url + "missing"));
    }

    [Fact]
    public void PostJsonHtml_SendsTheFormAndReturnsTheReply()
    {
        var dic = new Dictionary<string, string> { { "a", "1" }, { "b", "x" } };

        // The echo shows the dictionary is sent as key=value pairs joined by "&", in insertion
        // order.
        Assert.Equal("a=1&b=x", HttpHelp.PostJsonHtml(url, dic));
        // A freshly freed port has no listener, and PostJsonHtml then returns an empty string
        // instead of throwing.
        Assert.Equal("", HttpHelp.PostJsonHtml("http://127.0.0.1:" + FreePort() + "/", dic));
    }
}
