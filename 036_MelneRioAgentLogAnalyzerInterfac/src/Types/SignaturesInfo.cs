/*
 * Returns the signature catalogue for GetSignaturesInfo: a snapshot time, a separate time for the
 * predefined set, and one SignatureInfo per signature with its text fields, flags, source,
 * severity and a version list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public class SignaturesInfo
    {
        [ProtoMember(1)]
        public DateTimeOffset TimeStamp { get; set; }
        
        [ProtoMember(2)]
        public DateTimeOffset PredefinedSignaturesTimeStamp { get; set; }
        
        /// <summary>
        /// Starts empty, so Count in ToString works on a fresh object.
        /// </summary>
        [ProtoMember(3)]
        public List<SignatureInfo> Signatures { get; set; } = new List<SignatureInfo>();

        public override string ToString() => $"Signatures:{ Signatures.Count } TimeStamp:{ TimeStamp }";
    }

    [ProtoContract]
    public class SignatureInfo
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }
        
        [ProtoMember(2)]
        public DateTimeOffset TimeStamp { get; set; }
        
        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Knowledge { get; set; }
        
        [ProtoMember(5)]
        public string Cause { get; set; }
        
        [ProtoMember(6)]
        public string Resolution { get; set; }
        
        [ProtoMember(7)]
        public string External { get; set; }
 
        /// <summary>
        /// Holds a combination of SignatureFlags bits, e.g. TriggerOnlyOnce | CloudConnect.
        /// </summary>
        [ProtoMember(8)]
        public SignatureFlags SignatureFlags { get; set; }
 
        [ProtoMember(9)]
        public SignatureSourceType SourceType { get; set; }
        
        [ProtoMember(10)]
        public SignatureSeverity Severity { get; set; }
        
        /// <summary>
        /// Unlike Signatures, this list has no initializer and can be null.
        /// </summary>
        [ProtoMember(11)]
        public List<Version> VBackupVersions { get; set; }
        
        [ProtoMember(12)]
        public string SignatureFilename { get; set; }
    }
}
