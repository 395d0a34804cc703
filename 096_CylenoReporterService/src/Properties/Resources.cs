using System.Resources;

namespace Cyleno.Reporter.Service.Properties
{
    /// <summary>
    /// The service's strings (Resources.resx, embedded under this class's name).
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager Manager = new("Cyleno.Reporter.Service.Properties.Resources", typeof(Resources).Assembly);

        internal static string ServiceDisplayName => Manager.GetString(nameof(ServiceDisplayName));

        internal static string BVServiceDisplayName => Manager.GetString(nameof(BVServiceDisplayName));
    }
}
