// Stand-in for the video site, which can't be reached here: a small HTTP proxy on 127.0.0.1 that
// answers the addresses VideoDownloaderLib asks for (watch page, get_video, thumbnail) from a
// folder holding ID.flv, ID.mp4, ID.jpg and titles.txt (lines of "ID<tab>title").
// Usage: VideoSite.exe PORT FOLDER [BYTES_PER_SECOND]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace VideoSite
{
    class Program
    {
        static string folder;
        static int rate;

        static void Main(string[] args)
        {
            folder = args[1];
            rate = args.Length > 2 ? int.Parse(args[2]) : 0;
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("video site on 127.0.0.1:" + args[0] + " serving " + folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] requestLine = reader.ReadLine().Split(' ');
                    long from = 0;
                    string header;
                    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                        if (header.StartsWith("Range: bytes=", StringComparison.OrdinalIgnoreCase))
                            from = long.Parse(header.Substring(13).TrimEnd('-'));
                    Uri uri = new Uri(requestLine[1]);
                    var query = HttpUtility.ParseQueryString(uri.Query);
                    string host = uri.Host == "youtube.com" ? "www.youtube.com" : uri.Host;
                    string path = host + uri.AbsolutePath;
                    if (path == "www.youtube.com/watch")
                        Page(stream, query["v"]);
                    else if (path == "www.youtube.com/get_video")
                        File(stream, query["video_id"] + (query["fmt"] == "18" ? ".mp4" : ".flv"), from);
                    else if (host == "img.youtube.com" && uri.Segments.Length == 4 && uri.Segments[3] == "default.jpg")
                        File(stream, uri.Segments[2].TrimEnd('/') + ".jpg", 0);
                    else
                        NotFound(stream);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("request failed: " + e.Message);
            }
        }

        static void Page(Stream stream, string id)
        {
            string titles = Path.Combine(folder, "titles.txt");
            foreach (string line in System.IO.File.ReadAllLines(titles))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 2 && parts[0] == id)
                {
                    byte[] body = Encoding.UTF8.GetBytes("<html><head><title>" + HttpUtility.HtmlEncode(parts[1])
                        + "</title></head><body></body></html>");
                    Head(stream, "200 OK", "text/html; charset=utf-8", body.Length, null);
                    stream.Write(body, 0, body.Length);
                    return;
                }
            }
            NotFound(stream);
        }

        static void File(Stream stream, string name, long from)
        {
            string file = Path.Combine(folder, Path.GetFileName(name));
            if (!System.IO.File.Exists(file))
            {
                NotFound(stream);
                return;
            }
            using (FileStream input = System.IO.File.OpenRead(file))
            {
                long length = input.Length;
                if (from > 0)
                    Head(stream, "206 Partial Content", "application/octet-stream", length - from,
                        "Content-Range: bytes " + from + "-" + (length - 1) + "/" + length + "\r\n");
                else
                    Head(stream, "200 OK", "application/octet-stream", length, null);
                input.Seek(from, SeekOrigin.Begin);
                byte[] buffer = new byte[4096];
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    stream.Write(buffer, 0, n);
                    if (rate > 0)
                        Thread.Sleep(1000 * n / rate);
                }
            }
        }

        static void NotFound(Stream stream)
        {
            Head(stream, "404 Not Found", "text/plain", 0, null);
        }

        static void Head(Stream stream, string status, string type, long length, string extra)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type
                + "\r\nContent-Length: " + length + "\r\n" + extra + "Connection: close\r\nProxy-Connection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
        }
    }
}
