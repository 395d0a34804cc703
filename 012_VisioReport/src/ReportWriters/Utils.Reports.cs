using DataSets;
using ReportsUtils = ReportWriters.ReportFormatters.Reporter.Visio.Utils;

namespace ReportWriters
{
    /// <summary>
    /// The report file and folder helpers that the writers in this namespace call as Utils: they are the
    /// Visio reports' Utils (ReportFormatters.Reporter.Visio), which this namespace's own Utils hides.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Each member forwards its arguments unchanged to the Visio Utils. Signatures must match,
        /// or calls here resolve elsewhere or fail to compile.
        /// </summary>
        public static bool Hidden => ReportsUtils.Hidden;

        public static string GetTemplateFolderPath() => ReportsUtils.GetTemplateFolderPath();

        public static string GetRootObjectKeyFromDatatable(DataSetVi dsVi) => ReportsUtils.GetRootObjectKeyFromDatatable(dsVi);

        public static string CreateReportsFolder(string reportsFolder) => ReportsUtils.CreateReportsFolder(reportsFolder);

        public static string GenerateUniqueFileName(string sDir, string sCaption, string sExt) =>
            ReportsUtils.GenerateUniqueFileName(sDir, sCaption, sExt);

        public static string GenerateFileName_(string reportsFolder, string sCaption, string sExt) =>
            ReportsUtils.GenerateFileName_(reportsFolder, sCaption, sExt);

        public static string GenerateReportFileName(string folder, string caption, string extension) =>
            ReportsUtils.GenerateReportFileName(folder, caption, extension);

        /// <summary>
        /// This overload also takes alter_extension and forwards it as it stands.
        /// </summary>
        public static string GenerateReportFileName(string folder, string caption, string extension, string alter_extension) =>
            ReportsUtils.GenerateReportFileName(folder, caption, extension, alter_extension);

        /// <summary>
        /// The return type is the Visio Utils' nested type, so callers depend on that namespace.
        /// </summary>
        public static ReportsUtils.ReportsPathInfo GeneratePathInfoForExcel_(string reportsFolder) =>
            ReportsUtils.GeneratePathInfoForExcel_(reportsFolder);
    }
}
