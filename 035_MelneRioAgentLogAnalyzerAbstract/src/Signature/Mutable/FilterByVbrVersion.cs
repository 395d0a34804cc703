/*
 * Mutable signature node listing VbrVersionId values in IncludeAnyVbrVersion. The list starts
 * empty and is handed out unchanged, as a read-only view, through IFilterByVbrVersion.
 */
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByVbrVersion : SignatureNodeBase, IFilterByVbrVersion
   {
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByVbrVersion;
      #endregion

      public List<VbrVersionId> IncludeAnyVbrVersion { get; set; } = new List< VbrVersionId >();
      IReadOnlyList<VbrVersionId> IFilterByVbrVersion.IncludeAnyVbrVersion => IncludeAnyVbrVersion;
   }
}
