/*
 * Mutable node with no data beyond the base; its NodeType alone marks it as an OR group.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class NodeGroupOr : SignatureNodeBase, INodeGroupOr
   {
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.NodeGroupOr;
      #endregion
   }
}
