/*
 * Version-one text pattern: the base Pattern members plus an ordered list of LinePattern children.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   public class TextPattern : Pattern
   {
      [DataMember]
      public List< LinePattern > Childs;
   }
}
