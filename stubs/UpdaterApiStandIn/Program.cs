// Stand-in for the updater REST API: console start. Usage: UpdaterApiStandIn --packages <folder> [--port <port>] (port 0 or none: a free one).
using System;

namespace UpdaterApiStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string packages = null;
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--packages") packages = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }
            if (packages == null)
            {
                Console.Error.WriteLine("usage: UpdaterApiStandIn --packages <folder> [--port <port>]");
                return 2;
            }

            using var server = UpdaterStandIn.Start(packages, port);
            Console.WriteLine($"updater stand-in on https://127.0.0.1:{server.Port}/updater/ for {server.Packages.Folder}");
            Console.WriteLine($"certificate thumbprint {server.Certificate.Thumbprint}");
            Console.Out.Flush();
            server.Stopping.WaitHandle.WaitOne();
            return 0;
        }
    }
}
