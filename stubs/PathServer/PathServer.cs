// Stand-in for the maker's remote path service (the servers PatherServer asks), reached as an
// HTTP proxy on this machine (http_proxy=http://127.0.0.1:PORT), whatever host the request names.
// It answers "IsOnline" with ONLINE, and the FindPath and FindZPosition packets (base64 of gzipped
// JSON in and out) on the game stand-in's world (the file GAME_WORLD names): flat and open, with
// the ground at its GroundZ, so a path is the straight line on the ground. Run:
// GAME_WORLD=world.xml mono bin/PathServer.exe PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PathServer
{
    public static class PathServer
    {
        private const float Step = 10; // yards between the points of a path

        public static void Main(string[] args)
        {
            Console.WriteLine("Path server on port " + Start(args.Length > 0 ? int.Parse(args[0]) : 0));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Listens on that loopback port (0: a free one); the port.
        /// </summary>
        public static int Start(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) {IsBackground = true}.Start();
                }
            }) {IsBackground = true, Name = "PathServer"}.Start();
            return ((IPEndPoint) listener.LocalEndpoint).Port;
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    string requestLine = ReadLine(stream);
                    int length = 0;
                    string header;
                    while ((header = ReadLine(stream)) != "")
                        if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            length = int.Parse(header.Substring(15).Trim());
                    var body = new byte[length];
                    for (int read = 0; read < length;)
                        read += stream.Read(body, read, length - read);
                    string reply = Answer(requestLine, Encoding.UTF8.GetString(body));
                    byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                    string head = (reply == null ? "HTTP/1.1 501 Not Implemented" : "HTTP/1.1 200 OK") +
                                  "\r\nContent-Type: text/plain\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[PathServer] " + e.Message);
                }
            }
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                if (b != '\r')
                    line.Append((char) b);
            return line.ToString();
        }

        /// <summary>
        /// The reply to the request; null for what the path service does not do.
        /// </summary>
        private static string Answer(string requestLine, string body)
        {
            if (requestLine.StartsWith("GET ") && requestLine.Contains("IsOnline="))
                return "ONLINE";
            if (!requestLine.StartsWith("POST "))
                return null;
            foreach (string pair in body.Split('&'))
            {
                int equal = pair.IndexOf('=');
                if (equal < 0)
                    continue;
                string name = Uri.UnescapeDataString(pair.Substring(0, equal));
                JObject packet = JObject.Parse(Unpack(Uri.UnescapeDataString(pair.Substring(equal + 1))));
                if (string.IsNullOrEmpty((string) packet["K"]))
                    return "";
                float ground = GroundZ();
                if (name == "FindZPosition")
                    return Pack(new {Z = ground});
                if (name == "FindPath")
                    return Pack(new {Path = Line(packet["S"], packet["E"], ground), ResultSuccess = true, ResultPartial = false});
            }
            return null;
        }

        /// <summary>
        /// The straight line on the ground from start to end, a point every Step yards.
        /// </summary>
        private static List<object> Line(JToken start, JToken end, float ground)
        {
            float x = (float) start["X"], y = (float) start["Y"], dx = (float) end["X"] - x, dy = (float) end["Y"] - y;
            int count = Math.Max(1, (int) Math.Ceiling(Math.Sqrt(dx * dx + dy * dy) / Step));
            var points = new List<object>();
            for (int i = 0; i <= count; i++)
                points.Add(new {X = x + dx * i / count, Y = y + dy * i / count, Z = ground});
            return points;
        }

        private static float GroundZ()
        {
            return MemoryRobot.World.Load(Environment.GetEnvironmentVariable("GAME_WORLD")).GroundZ;
        }

        private static string Unpack(string base64)
        {
            using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private static string Pack(object packet)
        {
            var output = new MemoryStream();
            using (var gzip = new GZipStream(output, CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(packet));
                gzip.Write(bytes, 0, bytes.Length);
            }
            return Convert.ToBase64String(output.ToArray());
        }
    }
}
