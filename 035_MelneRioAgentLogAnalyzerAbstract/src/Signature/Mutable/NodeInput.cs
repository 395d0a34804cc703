/*
 * Mutable signature node that adds only a Name string to the base node's identifier and bindings.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class NodeInput : SignatureNodeBase, INodeInput
   {
      public string Name { get; set; }

      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.NodeInput;
      #endregion
   }
}
