/*
 * Mutable signature node holding optional limits on line distance, minimum and maximum time
 * distance, and a minimum pattern repeat count. Each limit is nullable, so null leaves that limit
 * unset.
 */
using System;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByMaxDispersion : SignatureNodeBase, IFilterByMaxDispersion
   {
      public int?      MaxLinesDistance  { get; set; }
      public TimeSpan? MinTimeDistance   { get; set; }
      public TimeSpan? MaxTimeDistance   { get; set; }
      public int?      PatternRepeatsMin { get; set; }

      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByMaxDispersion;
      #endregion
   }
}
