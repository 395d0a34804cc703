/*
 * LineElement subtype with no members of its own; only its type tells it apart.
 */
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   public class RemovedText : LineElement
   {
   }
}
