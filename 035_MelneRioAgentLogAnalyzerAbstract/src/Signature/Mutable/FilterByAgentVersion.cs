/*
 * Mutable signature node holding agent-version lists for IncludeAny and ExcludeAll; the explicit
 * interface properties hand out the same list objects as read-only views.
 */
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByAgentVersion : SignatureNodeBase, IFilterByAgentVersion
   {
      /// <summary>
      /// Both lists start as null, so the interface properties also yield null until the lists are
      /// assigned.
      /// </summary>
      public List<System.Version> IncludeAny { get; set; }
      public List<System.Version> ExcludeAll { get; set; }

      #region IFilterByAgentVersion impl

      IReadOnlyList<System.Version> IFilterByAgentVersion.IncludeAny => IncludeAny;
      IReadOnlyList<System.Version> IFilterByAgentVersion.ExcludeAll => ExcludeAll;

      #endregion
      
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByAgentVersion;
      #endregion
   }
}
