// Stand-in for the Vbm server's REST API: console start. Usage: VbmServerStandIn [--data <file>] [--port <port>] (default data: vbm-data.json beside the program; port 0 or none: a free one).
using System;
using System.IO;

namespace VbmServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var data = Path.Combine(AppContext.BaseDirectory, "vbm-data.json");
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--data") data = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }

            using var server = VbmStandIn.Start(data, port);
            Console.WriteLine($"Vbm server stand-in on https://127.0.0.1:{server.Port}/ (API versions {string.Join(", ", server.ApiVersions)}) from {data}");
            Console.WriteLine($"certificate thumbprint {server.Certificate.Thumbprint}");
            Console.Out.Flush();
            server.Stopping.WaitHandle.WaitOne();
            return 0;
        }
    }
}
