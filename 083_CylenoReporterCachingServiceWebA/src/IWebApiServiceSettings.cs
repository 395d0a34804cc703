/*
 * Read-only settings for the web API's HTTPS and HTTP ports, plain-HTTP switch and cross-origin
 * rules.
 */
namespace Cyleno.Reporter.CachingService.WebApi;

public interface IWebApiServiceSettings
{
    ushort HttpsPort { get; }
    bool UseHttp { get; }
    ushort HttpPort { get; }
    bool UseSameOriginPolicy { get; }
    string AllowedOrigins { get; }
}
