/*
 * Describes the licensed operation mode: the license type, whether dashboards and reports can be
 * created, and the signature check outcome with its failure message.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos
{
    public class OperationModeInformation
    {
        public LicenseType LicenseType { get; set; }

        public bool DashboardCreationAvailable { get; set; }

        public bool ReportCreationAvailable { get; set; }

        public bool SignatureCheckSuccessed { get; set; }

        public string SignatureCheckFailMessage { get; set; }
    }
}
