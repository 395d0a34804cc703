/*
 * Mutable signature node holding two lists of long values, IncludeAny and ExcludeAll, exposed
 * read-only through IFilterByVbrPrivateFix. Neither list is initialized, so both lists, and their
 * interface views, are null until assigned.
 */
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByVbrPrivateFix : SignatureNodeBase, IFilterByVbrPrivateFix
   {
      public List<long> IncludeAny { get; set; }
      public List<long> ExcludeAll { get; set; }

      #region IFilterByVbrPrivateFix impl
      IReadOnlyList<long> IFilterByVbrPrivateFix.IncludeAny => IncludeAny;
      IReadOnlyList<long> IFilterByVbrPrivateFix.ExcludeAll => ExcludeAll;
      #endregion
      
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByVbrPrivateFix;
      #endregion
   }
}
