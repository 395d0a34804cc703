using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

/// <summary>
/// Lifetimes of the stored resources, with defaults for settings left unset: one hour sliding and 24 hours absolute,
/// as the reporter's own cache uses, and a check for outdated resources every minute.
/// </summary>
internal static class ResourceManagementConfigurationExtensions
{
    public static TimeSpan GetSlidingExpiration(this ResourceManagementConfiguration configuration) =>
        configuration.SlidingExpiration ?? TimeSpan.FromHours(1);

    public static TimeSpan GetAbsoluteExpiration(this ResourceManagementConfiguration configuration) =>
        configuration.AbsoluteExpiration ?? TimeSpan.FromHours(24);

    public static TimeSpan GetOutDateCheckPeriod(this ResourceManagementConfiguration configuration) =>
        configuration.OutDateCheckPeriod ?? TimeSpan.FromMinutes(1);
}
