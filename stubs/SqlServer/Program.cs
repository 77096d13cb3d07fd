// Stand-in for SQL Server: reads settings.json (Port, DataFolder) and the --port/--data options, listens
// on 127.0.0.1 and serves each TDS connection on its own thread with its own SQLite connection to
// the file of the database (Initial Catalog) it logs into: <DataFolder>/<database>.db.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;

namespace Stubs.SqlServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string settingsPath = Path.Combine(AppContext.BaseDirectory, "settings.json");
            int port = 14330;
            string folder = "data";
            if (File.Exists(settingsPath))
            {
                JsonDocumentOptions options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip };
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(settingsPath), options))
                {
                    if (doc.RootElement.TryGetProperty("Port", out JsonElement p))
                    {
                        port = p.GetInt32();
                    }
                    if (doc.RootElement.TryGetProperty("DataFolder", out JsonElement d))
                    {
                        folder = d.GetString();
                    }
                }
            }
            // A relative DataFolder in settings.json is relative to the settings file's folder.
            folder = Path.GetFullPath(folder, AppContext.BaseDirectory);

            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[++i]);
                }
                else if (args[i] == "--data")
                {
                    // A relative --data is relative to the current folder.
                    folder = Path.GetFullPath(args[++i]);
                }
            }

            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread thread = new Thread(() => new TdsSession(client, folder).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
