/*
 * Holds one item with a nullable ItemId and ParentId, so either can be absent, plus two names, an
 * integer ObjectType and a Category flag.
 */
namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class BusinessViewItem
    {
        public int? ItemId { get; set; }

        public int? ParentId { get; set; }

        public string Name { get; set; }

        public string AttributeName { get; set; }

        public int ObjectType { get; set; }

        public bool Category { get; set; }
    }
}
