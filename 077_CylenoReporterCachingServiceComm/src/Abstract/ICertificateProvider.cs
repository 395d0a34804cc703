/*
 * Interface that returns an X509 certificate, or null if there is none.
 */
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract;

public interface ICertificateProvider
{
    X509Certificate2? GetCertificate();
}
