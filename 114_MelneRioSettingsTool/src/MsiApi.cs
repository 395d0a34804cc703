using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Utilities;

namespace MelneRio.SettingsTool
{
    /// <summary>
    /// The installed products as Windows Installer knows them. Where there is no Windows Installer (off
    /// Windows) nothing is installed through it.
    /// </summary>
    internal static class MsiApi
    {
        private const int ErrorNoMoreItems = 259;

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetComponentPath(string szProduct, string szComponent, StringBuilder lpPathBuf, ref int pcchBuf);

        private static bool HasInstaller => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// The product codes of the installed products with this upgrade code.
        /// </summary>
        public static List<string> EnumRelatedProducts(string upgradeCode)
        {
            var products = new List<string>();
            if (!HasInstaller)
                return products;
            for (int index = 0; ; index++)
            {
                try
                {
                    products.Add(MsiNative.EnumRelatedProducts(upgradeCode, index));
                }
                catch (Win32Exception e) when (e.NativeErrorCode == ErrorNoMoreItems)
                {
                    return products;
                }
            }
        }

        /// <summary>
        /// The installed path of a product's component (its key file).
        /// </summary>
        public static string GetComponentPath(string productCode, string componentCode)
        {
            if (!HasInstaller)
                throw new InvalidOperationException($"Component {componentCode} of {productCode} is not installed");
            var path = new StringBuilder(1024);
            int length = path.Capacity;
            int state = MsiGetComponentPath(productCode, componentCode, path, ref length);
            // INSTALLSTATE_LOCAL (3) and INSTALLSTATE_SOURCE (4) have a path.
            if (state != 3 && state != 4)
                throw new InvalidOperationException($"Component {componentCode} of {productCode} is not installed (state {state})");
            return path.ToString();
        }
    }
}
