/*
 * Gives typed access to members of a channel source object whose type is known only at runtime,
 * calling them by name through reflection. The channel and the remote-agent flag are each read
 * once on first use and then cached. When the source is null, both read as null, but requesting
 * the worker contract throws instead.
 */
namespace Collector.ExtPlatform.VbrInfo;

using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.DM.Requester.Interaction;
using MelneRio.Agent.DataCollectionService.Interface;

/// <summary>
///    Wrapper that privides access to ChannelProvider object properties w/o direct assebly depepndency
/// </summary>
public class ChannelProviderWrapper {

   public Channel Channel => this._channel.Value;

   public bool? IsRemoteAgent => this._isRemoteAgent.Value;

   public Task<IWorkerDataCollectionContract> GetWorkerDataCollectionContractAsync(CancellationToken cancellation) {
      if (this._channelSource is null) throw new InvalidOperationException("Channel is not available");
      // Finds a public method with this exact name on the source's runtime type and passes the
      // token as its only argument. Its result must be a Task<IWorkerDataCollectionContract>, or
      // the cast fails.
      return (Task<IWorkerDataCollectionContract>)this._channelSource.GetType()
                                                                      .GetMethod(nameof(GetWorkerDataCollectionContractAsync))
                                                                      .Invoke(this._channelSource, new object[] { cancellation });
   }
   #region init

   private readonly object            _channelSource;
   private          Lazy<Channel>     _channel;
   private          Lazy<bool?>       _isRemoteAgent;

   public ChannelProviderWrapper(object channelSource)
   {
      this._channelSource = channelSource;
      this._channel = new Lazy<Channel>(this.GetChannel);
      this._isRemoteAgent = new Lazy<bool?>(this.GetIsRemoteAgent);
   }

   private Channel GetChannel() {
      if (this._channelSource is null)
         return null;
      return (Channel)this._channelSource.GetType().GetMethod(nameof(GetChannel)).Invoke(this._channelSource, null);
   }

   private bool? GetIsRemoteAgent() {
      if (this._channelSource is null)
         return null;
      // The source's IsRemoteAgent property must yield a bool, so a null here only means there is
      // no source.
      return (bool)this._channelSource.GetType().GetProperty(nameof(IsRemoteAgent)).GetValue(this._channelSource);
   }
   #endregion
}
