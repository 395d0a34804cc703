// Stand-in for vCenter: console start. Usage: VCenterStandIn --inventory <file.json> [--port <port>] [--certificate-out <file.pem>] (port 0 or none: a free one).
using System;
using System.IO;

namespace VCenterStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string inventory = null;
            string certificateOut = null;
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--inventory") inventory = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--certificate-out") certificateOut = args[i + 1];
            }
            if (inventory == null)
            {
                Console.Error.WriteLine("usage: VCenterStandIn --inventory <file.json> [--port <port>] [--certificate-out <file.pem>]");
                return 2;
            }

            using var server = StandInServer.Start(inventory, port);
            if (certificateOut != null)
            {
                // For clients that trust the server by its certificate (a CA bundle).
                File.WriteAllText(certificateOut, server.Certificate.ExportCertificatePem() + "\n");
            }
            Console.WriteLine($"vCenter stand-in on https://127.0.0.1:{server.Port}/sdk");
            Console.WriteLine($"certificate thumbprint {server.Certificate.Thumbprint}");
            Console.Out.Flush();
            server.Stopping.WaitHandle.WaitOne();
            return 0;
        }
    }
}
