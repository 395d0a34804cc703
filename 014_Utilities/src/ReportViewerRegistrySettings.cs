/*
 * Exposes report-viewer settings stored as values under one registry key, built from
 * WinRegistryHelper's base key path plus a fixed subkey name. Each property goes through
 * WinRegistryHelper on every access, so nothing is cached here and a value changed in the registry
 * is seen on the next read.
 */
namespace Utilities
{
    public static class ReportViewerRegistrySettings
    {
        private const string VIEWER_REG_NAME = "Report Viewer";
        /// <summary>
        /// Plain concatenation adds no separator between the base path and the subkey name.
        /// </summary>
        public static string REPORT_VIEWER_REG_PATH => WinRegistryHelper.CylenoKeyPath + VIEWER_REG_NAME;

        private const string MaxVMsRegValue = "ExcelInventoryMaxVMs";

        public const string ExcelInventoryEnabledRegValue = "ExcelInventoryEnabled";
        public const string GenerateOldVMRsRegValue = "GenerateOldVMRs";
        public const string USE_INVISIBLE_APP = "UseInvisibleApp";
                
        /// <summary>
        /// Used as the getter fallback for UseInvisibleApp; the other two bool settings pass a
        /// literal true instead.
        /// </summary>
        public const bool DEFAULT_USE_INVISIBLE_APP = true;

        /// <summary>
        /// Read afresh on each access with 100000 passed as the fallback, and read-only, unlike the
        /// bool settings below.
        /// </summary>
        public static int MAX_VMS => WinRegistryHelper.GetIntValueFromRegistry(REPORT_VIEWER_REG_PATH, MaxVMsRegValue, 100000);

        public static bool ExcelInventoryEnabled
        {
            get
            { 
                return WinRegistryHelper.GetBoolValueFromRegistry(
                    REPORT_VIEWER_REG_PATH, ExcelInventoryEnabledRegValue, true); 
            }
            set 
            {
                WinRegistryHelper.SetValueToRegistry(REPORT_VIEWER_REG_PATH, ExcelInventoryEnabledRegValue, value);
            }
        }

        public static bool GenerateOldVMRs
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(
                    REPORT_VIEWER_REG_PATH, GenerateOldVMRsRegValue, true);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(REPORT_VIEWER_REG_PATH, GenerateOldVMRsRegValue, value);
            }
        }

        public static bool UseInvisibleApp
        {
            get
            {
                return WinRegistryHelper.GetBoolValueFromRegistry(
                    REPORT_VIEWER_REG_PATH, USE_INVISIBLE_APP, DEFAULT_USE_INVISIBLE_APP);
            }
            set
            {
                WinRegistryHelper.SetValueToRegistry(REPORT_VIEWER_REG_PATH, USE_INVISIBLE_APP, value);
            }
        }
    }
}
