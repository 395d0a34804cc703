/*
 * Mutable node with no data beyond the base; its NodeType alone marks it as a logical NOT.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class NodeLogicalNot : SignatureNodeBase, INodeLogicalNot
   {
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.NodeLogicalNot;
      #endregion
   }
}
