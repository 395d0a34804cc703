/*
 * Version-one data contract for one signature: alarm texts, identity, timestamps, optional
 * severity, flags and source type, filters and the root pattern.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   [DataContract( Namespace = SignatureCollection.XmlNamespace )]
   public class SignatureData
   {
      [DataMember]
      public string Cause;

      [DataMember]
      public string Description;

      [DataMember]
      public Version EditorVersion;

      [DataMember]
      public string External;

      /// <summary>
      /// Members without Order are written first, in alphabetical order, so Filters (99) and then
      /// RootPattern (100) always come after them, with the pattern tree last.
      /// </summary>
      [DataMember( Order = 99 )]
      public List< FilterElement > Filters;

      [DataMember]
      public Guid Id;

      [DataMember]
      public string Knowledge;

      [DataMember]
      public List< int > LanguagesUsed;

      [DataMember]
      public string Name;

      [DataMember]
      public string Resolution;

      /// <summary>
      /// Typed as the abstract Pattern, so the KnownType list on Pattern decides which concrete
      /// patterns can appear here.
      /// </summary>
      [DataMember( Order = 100 )]
      public Pattern RootPattern;

      [DataMember]
      public SignatureSeverity? Severity;

      [DataMember]
      public SignatureFlags? SignatureFlags;

      [DataMember]
      public SignatureSourceType? SourceType;

      [DataMember]
      public TimeUtc TimeStamp;
   }
}
