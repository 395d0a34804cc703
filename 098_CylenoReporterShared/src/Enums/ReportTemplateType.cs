using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Unknown is 255, not 0, so default(ReportTemplateType) is Main. Value 3 has no member.
    /// </summary>
    public enum ReportTemplateType : byte
    {
        Unknown = 255,
        Main = 0,
        Subreport = 1,
        Dashboard = 2,
        // The reporter's (010) data-grid reports: the number free between Dashboard and Predefined.
        Datagrid = 3,
        Predefined = 4,
        VmrReport = 5,
        WebView = 6,

        /// <summary>
        /// A member that 096's report catalog names and no file declares: its stored number is unknown, so it
        /// takes the next free number.
        /// </summary>
        Inventory = 7,
    }
}
