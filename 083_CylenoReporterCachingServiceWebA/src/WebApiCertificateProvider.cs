/*
 * Supplies the HTTPS and security certificates chosen by thumbprint in configuration, caching each
 * one and comparing it with the configured thumbprint on every call so a changed thumbprint swaps
 * the certificate. If no thumbprint is set or the store has no match, a newly generated temporary
 * certificate is used instead. The thumbprint it was made for is remembered, so later calls keep
 * that certificate until the configured value changes. Both getters share one lock, which also
 * guards the dictionary of temporary thumbprints.
 */
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.CertificateManagement;
using CommonResources = Cyleno.Reporter.CachingService.Resources.CommonResources;

namespace Cyleno.Reporter.CachingService.WebApi
{
    internal class WebApiCertificateProvider : IWebApiCertificateProvider, IDisposable
    {
        /// <summary>
        /// Serializes both getters, because GetCertificate reads and writes the cached fields and
        /// _temporaryThumbprints.
        /// </summary>
        private readonly object _lock = new object();
        private readonly IOptions<WebApiHostConfiguration> _httpsOptions;
        private readonly IOptions<AuthorizationConfiguration> _authOptions;
        private readonly ILogger _log;
        private readonly ICertificateRepository _certificateRepository;
        private X509Certificate2 _httpsCertificate;
        private X509Certificate2 _securityCertificate;
        /// <summary>
        /// Maps a certificate name ("HTTPS" or "Security") to the thumbprint that was configured
        /// when its temporary certificate was generated; that value may be null or empty.
        /// </summary>
        private readonly Dictionary<string, string> _temporaryThumbprints = new Dictionary<string, string>();

        public WebApiCertificateProvider(
            IOptions<WebApiHostConfiguration> httpsOptions, 
            IOptions<AuthorizationConfiguration> authOptions, 
            ILogger<WebApiCertificateProvider> log,
            ICertificateRepository certificateRepository)
        {
            _httpsOptions = httpsOptions;
            _authOptions = authOptions;
            _log = log ?? throw new ArgumentNullException(nameof(log));
            _certificateRepository = certificateRepository ?? throw new ArgumentNullException(nameof(certificateRepository));
        }

        public X509Certificate2 GetHttpsCertificate()
        {
            lock (_lock)
            {
                // The ref argument and the assignment update the same field, and the configured
                // thumbprint is read again on every call.
                _httpsCertificate = GetCertificate(_httpsOptions.Value.HttpsCertificateThumbprint, "HTTPS", ref _httpsCertificate);
                return _httpsCertificate;
            }
        }

        public X509Certificate2 GetSecurityCertificate()
        {
            lock (_lock)
            {
                _securityCertificate = GetCertificate(_authOptions.Value.SecurityCertificateThumbprint, "Security", ref _securityCertificate);
                return _securityCertificate;
            }
        }
        
        private X509Certificate2 GetCertificate(string thumbprint, string name, ref X509Certificate2 certificate)
        {
            {
                if (certificate != null)
                {
                    // The cache is kept when it matches the thumbprint, when no thumbprint is
                    // configured, or when it is the temporary certificate made for this same
                    // thumbprint; for example, a configured thumbprint X that is missing from the
                    // store yields a temporary certificate recorded as HTTPS→X, and later calls
                    // with X reuse it.
                    if (string.Equals(certificate.Thumbprint, thumbprint) || string.IsNullOrEmpty(thumbprint) ||
                        (_temporaryThumbprints.TryGetValue(name, out var temporaryFor) && string.Equals(temporaryFor, thumbprint)))
                    {
                        return certificate;
                    }

                    _log.LogInformation(name + " certificate changed");
                    certificate.Dispose();
                    // The stale certificate is disposed and the field is cleared before a new one
                    // is looked up.
                    certificate = null;
                }
            }

            if (string.IsNullOrEmpty(thumbprint))
            {
                _log.LogWarning(name + " certificate thumbprint not set in config file");
            }
            else
            {
                certificate = _certificateRepository.GetCertificate(thumbprint);
                if (certificate != null)
                {
                    _log.LogInformation(name + " certificate: " + thumbprint);
                    // A real certificate was found, so any temporary marker for this name is
                    // dropped.
                    _temporaryThumbprints.Remove(name);
                    return certificate;
                }
                
                _log.LogWarning(name + " certificate " + thumbprint + " not found in certificate store");
            }
            
            // Fallback used both when no thumbprint is set and when the store has no match; the
            // HTTPS and security certificates use the same friendly-name resource.
            certificate = new NewGeneratedCertificateProvider(CommonResources.CertificatesServiceHttpsCertificateFriendlyName).GetCertificate();
            _log.LogWarning($"Temporary {name} certificate with thumbprint {certificate.Thumbprint} created");
            // Records which configured thumbprint this temporary certificate stands in for, so the
            // cache check accepts it until the configuration names a different one.
            _temporaryThumbprints[name] = thumbprint;
            return certificate;
        }

        public void Dispose() => _httpsCertificate?.Dispose();
    }
}
