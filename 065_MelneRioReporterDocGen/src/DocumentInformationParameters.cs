/*
 * Carries the document's creation stamp as a string.
 */
namespace MelneRio.Reporter.DocGen;

public class DocumentInformationParameters
{
    public string CreationStamp { get; set; }
}
