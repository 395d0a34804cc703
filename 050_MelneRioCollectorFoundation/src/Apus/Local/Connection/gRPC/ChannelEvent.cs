/*
 * Carries one protobuf message from a channel as event data, along with overall and progress
 * counters and the time spent retrieving it. The parameterless constructor leaves Data null, both
 * counters at zero and RetrievalTime at TimeSpan.Zero.
 */
using System;
using Google.Protobuf;
using MessageParser = Google.Protobuf.MessageParser;

using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
    public class ChannelEvent : Apus.Connection.ChannelEventPortion
    {
        public override TimeSpan RetrievalTime { get; } = TimeSpan.Zero;


        public ChannelEvent()
        {
        }


        public ChannelEvent(IMessage @object, uint overall, uint progress, TimeSpan retrieval)
        {
            _object = @object;

            Overall = overall;
            Progress = progress;
            RetrievalTime = retrieval;
        }
        
        
        public override object Data => _object;

        
        public override uint Overall { get; }


        public override uint Progress { get; }
        
        
        #region Data
        
        private readonly IMessage _object;
        

        #endregion
    }
}
