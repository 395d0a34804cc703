// Stand-in for a vCloud Director server: console start. Usage: VCloudStandIn --data <file.json> [--port <port>] (port 0 or none: a free one).
using System;

namespace VCloudStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = null;
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--data") data = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }
            if (data == null)
            {
                Console.Error.WriteLine("usage: VCloudStandIn --data <file.json> [--port <port>]");
                return 2;
            }

            using var server = StandInServer.Start(data, port);
            Console.WriteLine($"vCloud stand-in on http://127.0.0.1:{server.Port}/api");
            Console.Out.Flush();
            server.Stopping.WaitHandle.WaitOne();
            return 0;
        }
    }
}
