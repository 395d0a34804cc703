/*
 * Target of a widget link, given by an extension item id, a module id and a template uid. The
 * constructor sets all three, and the setters allow later changes.
 */
namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    public class LinkToReportInfo
    {
        public LinkToReportInfo(int extensionItemId, int extensionModuleId, string templateUid)
        {
            ExtensionItemId  = extensionItemId;
            ExtensionModuleId = extensionModuleId;
            TemplateUid = templateUid;
        }

        public int ExtensionItemId { get; set; }

        public int ExtensionModuleId { get; set; }

        public string TemplateUid { get; set; }
    }
}
