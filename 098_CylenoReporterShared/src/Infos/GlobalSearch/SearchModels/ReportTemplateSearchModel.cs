/*
 * Holds a report template's id, name, description, owning pack id and infrastructure type as
 * searchable data.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels
{
    public class ReportTemplateSearchModel
    {
        public int ReportTemplateId { get; set; }

        public string Name { get; set; }

        public int ReportPackId { get; set; }

        public string Description { get; set; }

        public InfrastructureType Infrastructure { get; set; }
    }
}
