/*
 * Names a section and gives an optional indent that stays null when unset.
 */
namespace MelneRio.Reporter.DocGen;

public class RendererDefinitionItemParameters
{
    public string SectionName { get; set; }

    public int? Indent { get; set; }
}
