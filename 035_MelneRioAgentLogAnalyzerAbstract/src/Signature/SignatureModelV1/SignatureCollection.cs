/*
 * Version-one data contract for a signature set; its Order values put TimeStamp,
 * PatternTypeVersion, BuilderVersion, SourceType and Description first and Signatures last.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   [DataContract( Namespace = XmlNamespaceLogAnalyzerSignatures )]
   public class SignatureCollection
   {
      /// <summary>
      /// The collection's own contract uses the Signatures namespace, while the nested model types
      /// declare XmlNamespace.
      /// </summary>
      public const string XmlNamespaceLogAnalyzer           = "http://schemas.datacontract.org/2004/07/LogAnalyzer";
      public const string XmlNamespaceLogAnalyzerSignatures = "http://schemas.datacontract.org/2004/07/LogAnalyzer.Signatures";
      public const string XmlNamespace                      = "http://schemas.datacontract.org/2004/07/LogAnalyzer.Signatures.SignatureModel";

      [DataMember( Order = 3 )]
      public Version BuilderVersion;

      [DataMember( Order = 5 )]
      public string Description;

      /// <summary>
      /// Has no DataMember, so it is never written or read and stays null after deserialization
      /// unless code sets it.
      /// </summary>
      public string LoadedFrom;

      [DataMember( Order = 2 )]
      public Version PatternTypeVersion;

      [DataMember( Order = 99 )]
      public List< SignatureData > Signatures;

      [DataMember( Order = 4 )]
      public SignatureSourceType SourceType;

      [DataMember( Order = 1 )]
      public TimeUtc TimeStamp;
   }
}
