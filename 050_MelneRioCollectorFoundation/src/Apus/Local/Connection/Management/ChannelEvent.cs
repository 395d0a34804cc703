/*
 * Carries a management object as the data of a channel event, together with progress counts and a
 * retrieval time when these are known.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

using System;
using System.Management;
using MelneRio.Collector.Foundation.Apus.Connection;

public class ChannelEvent : ChannelEventPortion {
    public override TimeSpan RetrievalTime { get; } = TimeSpan.Zero;

    private readonly ManagementBaseObject Object_;

    /// <summary>
    /// With this constructor Overall and Progress stay 0 and RetrievalTime stays TimeSpan.Zero.
    /// </summary>
    public ChannelEvent(ManagementBaseObject @object) {
        Object_ = @object;
    }
    
    public ChannelEvent(ManagementBaseObject @object, uint overall, uint progress, TimeSpan retrieval) {
        Object_       = @object;
        this.Overall       = overall;
        this.Progress      = progress;
        this.RetrievalTime = retrieval;
    }

    public ManagementBaseObject ManagementBaseObject => Object_;

    public override Object Data => Object_;
    public override UInt32 Overall { get; }
    public override UInt32 Progress { get; }
}
