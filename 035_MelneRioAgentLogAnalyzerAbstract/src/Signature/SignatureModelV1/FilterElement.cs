using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   /// <summary>
   /// Filter entry of a pattern or a signature in the older format.
   /// </summary>
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   public class FilterElement
   {
   }
}
