/*
 * One element of a text line: its text, which starts empty rather than null, an element type, an
 * integer line offset and an optional variable name.
 */
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class TextElement : ITextElement
   {
      public string                Text           { get; set; } = string.Empty;
      public TextElementTypeEnum   Type           { get; set; }
      public int                   LineOffset     { get; set; }
      public SignatureVariableName? VariableName { get; set; }
   }
}
