/*
 * Classifies the elements of a text pattern; Undefined is zero, the default.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature
{
    public enum TextElementTypeEnum
    {
        Undefined = 0,
        TextBlock,
        PlainText,
        Excluded,
        NamedVariable,
    }
}
