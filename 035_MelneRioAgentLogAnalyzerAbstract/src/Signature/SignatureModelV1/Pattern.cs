/*
 * Abstract base of version-one patterns. The KnownType entries let the data contract serializer
 * read and write GroupPattern and TextPattern wherever a Pattern is declared, and
 * EmitDefaultValue=false leaves null members out.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   [KnownType( typeof ( GroupPattern ) )]
   [KnownType( typeof ( TextPattern ) )]
   public abstract class Pattern
   {
      [DataMember( EmitDefaultValue = false )]
      public string Comment;

      [DataMember( EmitDefaultValue = false )]
      public List< FilterElement > Filters;

      [DataMember( EmitDefaultValue = false )]
      public bool? Inverted;
   }
}
