// Stand-in for the app's add-on content server: the program that serves it on 127.0.0.1 until killed.
//   dotnet run --project stubs/ContentServer -- --port 5080 [--content <folder>] [--log]
using System;
using System.IO;
using System.Threading;

namespace ContentServerStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            string content = null;
            bool log = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out port))
                    i++;
                else if (args[i] == "--content" && i + 1 < args.Length)
                    content = args[++i];
                else if (args[i] == "--log")
                    log = true;
                else
                {
                    Console.Error.WriteLine("usage: ContentServer [--port <port, 0 = any free>] [--content <folder>] [--log]");
                    return 2;
                }
            }
            if (content != null && !Directory.Exists(content))
            {
                Console.Error.WriteLine("no such folder: " + content);
                return 2;
            }
            var server = new ContentServer(content, port);
            if (log)
                server.Log = Console.WriteLine;
            server.Start();
            Console.WriteLine("Content server stand-in listening on " + server.Address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
