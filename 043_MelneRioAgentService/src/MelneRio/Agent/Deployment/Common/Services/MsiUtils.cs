using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace MelneRio.Agent.Deployment.Common.Services;

/// <summary>
/// The Windows Installer (msi.dll); it exists on Windows only.
/// </summary>
internal static class MsiUtils
{
    private const int ErrorSuccess = 0;
    private const int ErrorNoMoreItems = 259;

    /// <summary>
    /// The product codes of the installed products that share the upgrade code ("{...}").
    /// </summary>
    public static IEnumerable<string> EnumRelatedProducts(string upgradeCode)
    {
        for (uint index = 0; ; index++)
        {
            var productCode = new StringBuilder(39);
            var result = MsiEnumRelatedProducts(upgradeCode, 0, index, productCode);
            if (result == ErrorNoMoreItems)
                yield break;
            if (result != ErrorSuccess)
                throw new Win32Exception(result);
            yield return productCode.ToString();
        }
    }

    [DllImport("msi.dll", CharSet = CharSet.Unicode)]
    private static extern int MsiEnumRelatedProducts(string lpUpgradeCode, uint dwReserved, uint iProductIndex, StringBuilder lpProductBuf);
}
