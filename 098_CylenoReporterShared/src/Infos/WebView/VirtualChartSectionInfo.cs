/*
 * Immutable pair of a chart id and a group name, both fixed by the constructor.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView
{
    public class VirtualChartSectionInfo
    {
        public VirtualChartSectionInfo(string id, string groupName)
        {
            Id = id;
            GroupName = groupName;
        }

        public string Id { get; }

        public string GroupName { get; }
    }
}
