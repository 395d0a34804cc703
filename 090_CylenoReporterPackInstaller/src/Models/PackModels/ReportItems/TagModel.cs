/*
 * The element's text content is stored in TagContent.
 */
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.PackModels.ReportItems;

#nullable disable
public class TagModel
{ 
    [XmlText] 
    public string TagContent { get; set; }
}
