/*
 * Stand-in for the update server: a static file server on 127.0.0.1 that answers GET with the file
 * under its folder at the request's path, or 404. The program reaches it as its HTTP proxy
 * (http_proxy), so the request line may carry the whole URL; only its path counts.
 *   mono UpdateServer.exe FOLDER [PORT]   (PORT 0 or none: any free port; the port is printed)
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string root = Path.GetFullPath(args[0]);
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 0);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            for (;;)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Serve(root, client.GetStream());
                }
            }
        }

        static void Serve(string root, NetworkStream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }

            string target = request.Length > 1 ? request[1] : "/";
            Uri url;
            string path = Uri.TryCreate(target, UriKind.Absolute, out url) ? url.AbsolutePath : target;
            string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/')));
            bool found = request[0] == "GET" && file.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(file);
            byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("not found\n");
            Console.WriteLine((found ? "200 " : "404 ") + target);

            byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.0 200 OK" : "HTTP/1.0 404 Not Found")
                + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
