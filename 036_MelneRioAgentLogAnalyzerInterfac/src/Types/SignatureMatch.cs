/*
 * Describes one signature hit in a log: which signature, agent and job, when it was found, the log
 * line's time, title and location, plus a list wrapper for transport.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public class SignatureMatch
    {
        [ProtoMember(1)]
        public Guid SignatureId { get; set; }
        
        [ProtoMember(2)]
        public AgentId AgentId { get; set; }

        [ProtoMember(3)]
        public Guid JobId { get; set; }
        
        [ProtoMember(4)]
        public DateTimeOffset FoundTime { get; set; }
        
        [ProtoMember(5)]
        public DateTimeOffset? LineTime { get; set; }
        
        [ProtoMember(6)]
        public string Title { get; set; }
        
        [ProtoMember(7)]
        public string LogFilename { get; set; }
        
        [ProtoMember(8)]
        public long LogLineNumber { get; set; }

        /// <summary>
        /// LineTime is nullable and prints as empty brackets when unknown.
        /// </summary>
        public override string ToString() =>
            $"Signature match [{ Title }] Id:[{ SignatureId }] File:[{ LogFilename }]" +
            $" Line:{ LogLineNumber } TimestampUTC:[{ LineTime }]";
    }

    /// <summary>
    /// Wraps the list in a protobuf message; the list starts empty rather than null.
    /// </summary>
    [ProtoContract]
    public class SignatureMatchList
    {
        [ProtoMember(1)]
        public List<SignatureMatch> List { get; set; } = new List<SignatureMatch>();
    }
}
