using System.Security.Cryptography.X509Certificates;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// The HTTPS listener certificate and the certificate that signs and validates the API tokens.
   /// </summary>
   public interface IWebApiCertificateProvider
   {
      X509Certificate2 GetHttpsCertificate();

      X509Certificate2 GetSecurityCertificate();
   }
}
