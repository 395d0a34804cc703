using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   /// <summary>
   /// Base of the elements of a line pattern; the KnownType attributes let the data contract
   /// serializer resolve the concrete element types.
   /// </summary>
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   [KnownType( typeof ( RemovedText ) )]
   [KnownType( typeof ( SearchSysMsg ) )]
   public abstract class LineElement
   {
   }
}
