/*
 * Hosted service that runs the internal web API host. It builds a web service implementation when
 * constructed and forwards start and stop to it. It also creates its own dependency injection
 * scope for the web host, and that scope lives until this service is disposed.
 */
using Microsoft.Extensions.Hosting;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.WebApi.svc;

namespace Cyleno.Reporter.CachingService.WebApi
{
    internal sealed class CInternalApiWebService : IHostedService, IDisposable
    {
        private readonly CWebServiceImpl _impl;
        private readonly IServiceScope _parentServiceScope;

        public CInternalApiWebService(
            IHostApplicationLifetime appLifetime,
            IWebApiCertificateProvider certificateProvider,
            IOptions<WebApiHostConfiguration> options,
            ILoggerProvider loggerProvider,
            IServiceScopeFactory parentServiceScopeFactory)
        {
            // The scope belongs to this object. Its provider is passed to the web host creator, so
            // the scope has to outlive the host, and it is released only in Dispose.
            _parentServiceScope = parentServiceScopeFactory.CreateScope();
            
            // The configured HTTPS port comes from the WebApiHost options bound during
            // initialization.
            var cfg = new CWebServiceConfiguration("InternalWebService", options.Value.HttpsPort);
            _impl = new CWebServiceImpl(appLifetime, new CInternalApiWebHostCreator(certificateProvider, options, loggerProvider, _parentServiceScope.ServiceProvider), cfg);
        }
        
        public async Task StartAsync(CancellationToken cancellationToken)
        {
            await _impl.StartAsync(cancellationToken);
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            await _impl.StopAsync(cancellationToken);
        }

        public void Dispose()
        {
            _parentServiceScope.Dispose();
        }
    }
}
