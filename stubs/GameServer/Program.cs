// Stand-in for the game's server: an HTTP listener on 127.0.0.1 (port from the first argument, 8090 if
// none) that answers each POST with an empty reply body (status 0) and prints the path and byte count.
using System;
using System.IO;
using System.Net;

int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
HttpListener listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
listener.Start();
Console.WriteLine("game server stand-in on 127.0.0.1:" + port);
while (true)
{
    HttpListenerContext context = listener.GetContext();
    MemoryStream body = new MemoryStream();
    context.Request.InputStream.CopyTo(body);
    Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + body.Length + " bytes");
    context.Response.StatusCode = 200;
    context.Response.Close();
}
