/*
 * Plain report record with an id, name and description. RootIdsXml and BusinessViewXml hold XML as
 * strings that are not parsed here, and the remaining members are boolean flags.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    public class VmrReportDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string RootIdsXml { get; set; }
        public string BusinessViewXml { get; set; }
        public bool Visio { get; set; }
        public bool IncludeVms { get; set; }
        public bool MultipathVisio { get; set; }
        public bool Multipath { get; set; }
        public bool RawDataAnalysis { get; set; }
        public bool RestrictedByLicense { get; set; }
    }
}
