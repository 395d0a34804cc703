/*
 * Tag reference for a widget link. TagId stays settable, while TagName is fixed at construction.
 */
namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    public class LinkToReportTagInfo
    {
        public int TagId { get; set; }

        public string TagName { get; }

        public LinkToReportTagInfo(int tagId, string tagName)
        {
            TagId = tagId;
            TagName = tagName;
        }
    }
}
