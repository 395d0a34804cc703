/*
 * Mutable signature node with one optional VbrInfo.ServerTypes value, which stays null when no
 * server type is set.
 */
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByVbrServerType : SignatureNodeBase, IFilterByVbrServerType
   {
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByVbrServerType;
      #endregion

      public VbrInfo.ServerTypes? VbrServerType { get; set; }
   }
}
