/*
 * Registers the DPAPI provider as IEncryptionProvider. Each resolution gets a new instance, which
 * holds no state of its own.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

namespace Cyleno.Reporter.CachingService.DataProtection;

public static class InitializationExtension
{
    public static IServiceCollection AddDataProtectionServices(this IServiceCollection services)
    {
        return services.AddTransient<IEncryptionProvider, DpapiEncryptionProvider>();
    }
}
