using System;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using Grpc.Core;

namespace Cyleno.Reporter.WebSite
{
    /// <summary>
    /// The site's application: opens the channel to the reporter's gRPC service (088) once, over TLS with
    /// the service's certificate trusted and the site's own client certificate, which the reporter knows
    /// as the web site's (set through its setup service). Settings are web.config's appSettings.
    /// </summary>
    public class Global : HttpApplication
    {
        public static Channel GrpcChannel { get; private set; }

        public static bool DetailedLogging { get; private set; }

        protected void Application_Start(object sender, EventArgs e)
        {
            var settings = WebConfigurationManager.AppSettings;
            DetailedLogging = bool.TryParse(settings["DetailedLogging"], out var detailed) && detailed;
            var credentials = new SslCredentials(ReadFile(settings["ReporterGrpcCertificate"]),
                new KeyCertificatePair(ReadFile(settings["WebGrpcClientCertificate"]), ReadFile(settings["WebGrpcClientKey"])));
            GrpcChannel = new Channel(settings["ReporterGrpcHost"], int.Parse(settings["ReporterGrpcPort"]), credentials);
        }

        protected void Application_End(object sender, EventArgs e)
        {
            GrpcChannel?.ShutdownAsync().Wait();
        }

        /// <summary>A path of the settings: absolute, or "~/..." in the site.</summary>
        private static string ReadFile(string path) => File.ReadAllText(path.StartsWith("~") ? HostingEnvironment.MapPath(path) : path);
    }
}
