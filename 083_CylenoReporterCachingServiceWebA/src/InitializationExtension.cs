/*
 * Wires web API hosting into a host builder. It binds the WebApiHost configuration section,
 * registers the certificate repository, the certificate provider and the hosted internal web
 * service, and lengthens the host shutdown timeout. When configured, it also turns on response
 * compression.
 */
using Microsoft.Extensions.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

using Microsoft.Extensions.Hosting;
using Cyleno.Reporter.CachingService.CertificateManagement;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using CommonResources = Cyleno.Reporter.CachingService.Resources.CommonResources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.ResponseCompression;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public static class InitializationExtension
    {
        public static HostApplicationBuilder InitializeWebApi(this HostApplicationBuilder builder, IConfiguration configuration)
        {
            // The section is read eagerly here, as well as bound as options, because the
            // compression choice has to be made while services are still being registered; if the
            // section is missing, config is null and the null-forgiving access below throws.
            var config = configuration.GetSection("WebApiHost").Get<WebApiHostConfiguration>();

            builder.Services
                .Configure<WebApiHostConfiguration>(configuration.GetSection("WebApiHost"))
                .AddSingleton<ICertificateRepository,CertificateRepository>()
                .AddSingleton<IWebApiCertificateProvider,WebApiCertificateProvider>()
                .AddHostedService<CInternalApiWebService>()
                .AddOptions<HostOptions>()
                .Configure(opts => opts.ShutdownTimeout = SOptions.StopServiceTimeout.Multiply(1.2));

            if (config!.UseResponseCompression)
            {
                builder.Services.AddResponseCompression(opt =>
                {
                    // Compression also applies to HTTPS responses, and Brotli is registered before
                    // Gzip.
                    opt.EnableForHttps = true;
                    opt.Providers.Add<BrotliCompressionProvider>();
                    opt.Providers.Add<GzipCompressionProvider>();
                });
            }
            return builder;
        }
    }
}
