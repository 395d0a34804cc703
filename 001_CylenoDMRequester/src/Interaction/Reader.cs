using System.Threading.Channels;

namespace Cyleno.DM.Requester.Interaction;

/// <summary>
/// Abstract reader of <see cref="Message"/> objects from a channel.
/// </summary>
public abstract class Reader : ChannelReader<Message>
{
    #region constructors

    /// <summary>
    /// Concrete readers must provide the ChannelReader members that read messages.
    /// </summary>
    protected Reader()
    {
    }

    #endregion
}
