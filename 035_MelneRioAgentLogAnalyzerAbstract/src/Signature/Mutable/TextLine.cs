/*
 * One pattern line as an ordered list of TextElement objects, starting empty and exposed read-only
 * through ITextLine.
 */
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class TextLine : ITextLine
   {
      public List<TextElement> Elements { get; set; } = new List< TextElement >();

      IReadOnlyList<ITextElement> ITextLine.Elements => Elements;
   }
}
