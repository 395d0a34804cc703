namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public interface ICertificateProviderSettings
   {
      string SelfSignedCertificateName { get; }
      string CertificateThumbprint { get; }
      string OpenSSLBinaryFolder { get; }
      string CertificatesFolder { get; }

      /// <summary>
      /// Stores the new thumbprint together with the certificate's public key.
      /// </summary>
      void UpdateCertificateThumbprint(string certificateThumbprint, string publicKey);
   }
}
