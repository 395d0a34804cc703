/*
 * Abstract channel writer of Message values that adds no members of its own.
 */
using System.Threading.Channels;

namespace Cyleno.DM.Requester.Interaction;

public abstract class Writer : ChannelWriter<Message>;
