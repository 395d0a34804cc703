/*
 * Version-one data contract for one pattern line, holding its LineElement children in the shared
 * model namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   public class LinePattern
   {
      [DataMember]
      public List< LineElement > Childs;
   }
}
