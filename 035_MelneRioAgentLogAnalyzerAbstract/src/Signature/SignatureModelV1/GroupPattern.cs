using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   /// <summary>
   /// Pattern that joins its child patterns as Type says (in order, all, or any).
   /// </summary>
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   public class GroupPattern : Pattern
   {
      [DataMember]
      public GroupPatternType Type;

      [DataMember]
      public List< Pattern > Childs;
   }
}
