/*
 * Mutable signature node listing VbrPlatform values. The list starts empty rather than null, and
 * the interface property returns that same list as a read-only view, so edits through
 * OnlyPlatforms show there too.
 */
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByVbrPlatform : SignatureNodeBase, IFilterByVbrPlatform
   {
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByVbrPlatform;
      #endregion

      public List<VbrPlatform> OnlyPlatforms { get; set; } = new List< VbrPlatform >();
      IReadOnlyList<VbrPlatform> IFilterByVbrPlatform.OnlyPlatforms => OnlyPlatforms;
   }
}
