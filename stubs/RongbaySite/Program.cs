// Stand-in for the classifieds site, which can't be reached here: serves the listing pages of one
// category and its sellers from site.json beside it, on 127.0.0.1 at the port on the command line.
//   GET <category>?page=N   the ads of page N, as links carrying id, seller, url and title
//   GET /api/users/<id>     the seller as {"data": {...}}, or 404
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace RongbaySite
{
    public static class Program
    {
        private static void Main(string[] args)
        {
            Serve(int.Parse(args[0]));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Serves on 127.0.0.1:port until the returned listener is stopped.</summary>
        public static HttpListener Serve(int port)
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Category page: http://127.0.0.1:{port}{data["category"]}");
            new Thread(() =>
            {
                try { while (true) Answer(listener.GetContext(), data); }
                catch (Exception) when (!listener.IsListening) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, JObject data)
        {
            string path = context.Request.Url.AbsolutePath, body = null, type = "text/html";
            if (path == (string)data["category"])
            {
                int size = (int)data["pageSize"], page = int.TryParse(context.Request.QueryString["page"], out int n) ? n : 1;
                var ads = data["ads"].Skip((page - 1) * size).Take(size).Select(a =>
                    $"<li><a class=\"ad\" data-id=\"{a["id"]}\" data-user=\"{a["user"]}\" href=\"/liv/{a["id"]}.html\">{WebUtility.HtmlEncode((string)a["title"])}</a></li>");
                body = $"<html><body><ul>{string.Concat(ads)}</ul></body></html>";
            }
            else if (path.StartsWith("/api/users/"))
            {
                var user = data["users"].FirstOrDefault(u => (string)u["id"] == path.Substring(11));
                if (user != null) (body, type) = (new JObject { ["data"] = user }.ToString(), "application/json");
            }
            context.Response.StatusCode = body == null ? 404 : 200;
            context.Response.ContentType = type + "; charset=utf-8";
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "Not found");
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
