/*
 * Provides default web API service settings whose properties read the static SOptions values on
 * every access instead of copying them.
 */
namespace Cyleno.Reporter.CachingService.WebApi
{
    public static class SWebApiServiceSettingsFactory
    {
        /// <summary>
        /// Each call returns a new instance, but every instance reads the same SOptions values.
        /// </summary>
        public static IWebApiServiceSettings GetDefault()
        {
            return new CWebApiServiceSettings();
        }
    }

    public class CWebApiServiceSettings : IWebApiServiceSettings
    {
        public ushort HttpsPort => SOptions.HttpsPort;
        public bool UseHttp => SOptions.UseHttp;
        public ushort HttpPort => SOptions.HttpPort;
        public bool UseSameOriginPolicy => SOptions.UseSameOriginPolicy;
        public string AllowedOrigins => SOptions.AllowedOrigins;
    }
}
