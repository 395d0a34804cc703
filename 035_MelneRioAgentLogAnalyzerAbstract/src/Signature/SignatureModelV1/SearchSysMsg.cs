/*
 * Version-one line element with a message part and message keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   public class SearchSysMsg : LineElement
   {
      [DataMember( EmitDefaultValue = false )]
      public int MsgPart { get; set; }

      /// <summary>
      /// In effect write-only: the getter returns null, so with EmitDefaultValue=false it is never
      /// written. Each non-null value read into it is appended to MsgKeys, and the list is created
      /// on first use.
      /// </summary>
      [DataMember( EmitDefaultValue = false )]
      public string MsgKey
      {
         set
         {
            if (value != null)
            {
               if (MsgKeys == null)
                  MsgKeys = new List< string >();

               MsgKeys.Add( value );
            }
         }
         get { return null; }
      }

      [DataMember]
      public List< string > MsgKeys { get; set; }
   }
}
