/*
 * Process-wide, mutable static settings for ports, CORS, certificates, login blocking and token
 * lifetimes. Two adapter classes expose parts of them through framework settings interfaces. The
 * adapters read SOptions on every property access, so changes made after an adapter is created are
 * seen at once.
 */
using System;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication.AuthorizationCode;

namespace Cyleno.Reporter.CachingService.WebApi
{
   public class CUserBlockingSettings : Cyleno.Reporter.CachingService.WebApi.Framework.IUserBlockingSettings
   {
      public TimeSpan BlockingUserTimePeriod => SOptions.BlockingUserTimePeriod;

      public TimeSpan BlockingIpTimePeriod => SOptions.BlockingIpTimePeriod;

      public int MaxFailedUserAttempts => SOptions.MaxFailedUserAttempts;

      public int MaxFailedIpAttempts => SOptions.MaxFailedIpAttempts;
   }

   public class CCertificateProviderSettings : Cyleno.Reporter.CachingService.WebApi.Framework.ICertificateProviderSettings
   {
      public string SelfSignedCertificateName => SOptions.SelfSignedCertificateName;

      public string CertificateThumbprint => SOptions.CertificateThumbprint;

      public string OpenSSLBinaryFolder => SOptions.OpenSSLBinaryFolder;

      public string CertificatesFolder => SOptions.CertificatesFolder;

      /// <summary>
      /// Only the thumbprint is stored; the publicKey argument is discarded.
      /// </summary>
      public void UpdateCertificateThumbprint(string certificateThumbprint, string publicKey)
      {
         SOptions.CertificateThumbprint = certificateThumbprint;
      }
   }

   public static class SOptions
   {
      public static ushort HttpsPort { get; set; } = 15500;
      public static bool UseHttp { get; set; } = false;
      public static ushort HttpPort { get; set; } = 14999;
      public static bool UseSameOriginPolicy { get; set; } = false;
      public static string AllowedOrigins { get; set; } = "*";
      /// <summary>
      /// Copied from HttpsPort once, when static initializers run in textual order, so it starts at
      /// 15500. Later changes to HttpsPort do not update it.
      /// </summary>
      public static int InternalWebServicePort { get; set; } = HttpsPort;
      public static TimeSpan StopServiceTimeout { get; set; } = TimeSpan.FromMinutes(5);
      public static string SelfSignedCertificateName { get; set; } = "Cyleno REST API Example Localhost";
      public static string OpenSSLBinaryFolder { get; set; }
      public static string CertificatesFolder { get; set; } = null;
      public static string CertificateThumbprint { get; set; }

      /// <summary>
      /// These four values are read through CUserBlockingSettings, which AuthenticationRegistrator
      /// passes to UserBlockingService.
      /// </summary>
      public static TimeSpan BlockingUserTimePeriod { get; set; } = TimeSpan.FromMinutes(15);
      public static TimeSpan BlockingIpTimePeriod { get; set; } = TimeSpan.FromMinutes(30);
      public static int MaxFailedUserAttempts { get; set; } = 10;
      public static int MaxFailedIpAttempts { get; set; } = 10;
      public static TimeSpan RefreshTokenLifetimeGap { get; set; } = TimeSpan.FromHours(1);
      public static TimeSpan MfaTokenLifetime { get; set; } = TimeSpan.FromMinutes(10);
      public static TimeSpan AuthorizationCodeLifetime { get; set; } = TimeSpan.FromSeconds(60);
   }
}
