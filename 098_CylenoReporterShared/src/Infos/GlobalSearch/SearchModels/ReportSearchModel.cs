/*
 * Holds a report's searchable name and description along with its folder id and path, template and
 * pack ids and infrastructure type, so a match can be placed in context.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels
{
    public  class ReportSearchModel
    {
        public int ReportId { get; set; }

        public string Name { get; set; }

        public int FolderId { get; set; }

        public string FolderPath { get; set; }

        public int ReportTemplateId { get; set; }

        public int ReportPackId { get; set; }

        public string Description { get; set; }

        public InfrastructureType Infrastructure { get; set; }
    }
}
