/*
 * Common base of the mutable signature nodes, giving each one an identifier, a list of
 * SignatureNodeId values it is bound to, and a NodeType fixed by the subclass. Links between nodes
 * are held as ids, not object references.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using MelneRio.Agent.LogAnalyzer.Abstractions.Serialization;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   [ JsonConverter( typeof ( SignatureNodeJsonConverter< SignatureNodeBase > ) ) ]
   public abstract class SignatureNodeBase : ISignatureNode
   {
      protected SignatureNodeBase()
      {
         Id      = SignatureNodeId.NewId();
         BoundTo = new List< SignatureNodeId >();
      }

      /// <summary>
      /// Copies boundTo into a new list, so later edits to the caller's collection do not reach the
      /// node.
      /// </summary>
      protected SignatureNodeBase( SignatureNodeId id, IEnumerable< SignatureNodeId > boundTo )
      {
         Id      = id;
         BoundTo = new List< SignatureNodeId >( boundTo );
      }

      public SignatureNodeId         Id      { get; set; }
      public List<SignatureNodeId>   BoundTo { get; set; }
      IReadOnlyList<SignatureNodeId> ISignatureNode.BoundTo => BoundTo;
      public abstract SignatureNodeType NodeType { get; }
   }
}
