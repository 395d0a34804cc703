// Stand-in for vCenter: the HTTPS host (Kestrel on 127.0.0.1, a self-signed certificate made at start) and its routes.
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace VCenterStandIn
{
    /// <summary>
    /// One running stand-in: /sdk (vim25 SOAP), /sdk/vimServiceVersions.xml and /api (CIS session and
    /// tagging), all answered from one inventory file.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly WebApplication _app;

        public int Port { get; }

        public X509Certificate2 Certificate { get; }

        public Inventory Inventory { get; }

        /// <summary>
        /// Signalled when the host is asked to stop (Ctrl+C, SIGTERM).
        /// </summary>
        public CancellationToken Stopping => _app.Lifetime.ApplicationStopping;

        private StandInServer(WebApplication app, int port, X509Certificate2 certificate, Inventory inventory)
        {
            _app = app;
            Port = port;
            Certificate = certificate;
            Inventory = inventory;
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 picks a free port) with the given certificate, or a
        /// self-signed one made for it.
        /// </summary>
        public static StandInServer Start(string inventoryPath, int port = 0, X509Certificate2 certificate = null)
        {
            var inventory = Inventory.Load(inventoryPath);
            certificate ??= CreateCertificate();
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(certificate)));
            var app = builder.Build();

            var soap = new SoapEndpoint(inventory);
            var tagging = new TaggingApi(inventory);
            app.MapPost("/sdk", soap.HandleAsync);
            app.MapGet("/sdk/vimServiceVersions.xml", () => Results.Text(
                $"<?xml version=\"1.0\" encoding=\"UTF-8\"?><namespaces version=\"1.0\"><namespace><name>urn:vim25</name><version>{inventory.About["apiVersion"]}</version></namespace></namespaces>",
                "text/xml"));
            tagging.Map(app);
            app.StartAsync().GetAwaiter().GetResult();

            int boundPort = new Uri(app.Urls.First()).Port;
            return new StandInServer(app, boundPort, certificate, inventory);
        }

        /// <summary>
        /// Self-signed, for localhost and 127.0.0.1, valid for a day.
        /// </summary>
        public static X509Certificate2 CreateCertificate()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            san.AddDnsName("localhost");
            san.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(san.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            using var created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddDays(1));
            return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }
    }
}
