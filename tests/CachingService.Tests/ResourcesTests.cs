using System.Linq;
using System.Reflection;
using Cyleno.Reporter.CachingService.Resources;
using Xunit;

namespace CachingService.Tests;

public class ResourcesTests
{
    [Fact]
    public void EveryCommonResourcesString_IsFoundInTheEmbeddedResources()
    {
        var properties = typeof(CommonResources).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string)).ToList();

        // Pinned at 25, so this count must change with every added or removed resource string.
        Assert.Equal(25, properties.Count);
        Assert.All(properties, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));
        // That message takes a second format argument.
        Assert.Contains("{1}", CommonResources.DbConnectionResult_NoRequiredPermissions);
    }
}
