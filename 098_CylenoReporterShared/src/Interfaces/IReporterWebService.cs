/*
 * Declares a disposable web service with Start and Stop, exposing its URI, server certificate,
 * locker and hub context.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IReporterWebService : IDisposable
{
    Uri Uri { get; }
    X509Certificate2 ServerCert { get; }
    IWebServiceLocker Locker { get; }
    IHubContextWrapper HubContext { get; }

    void Start();

    void Stop();
}
