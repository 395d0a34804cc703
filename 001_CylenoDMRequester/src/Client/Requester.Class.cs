/*
 * Factory methods for requesters: CreateLocal serves requests in process through a server
 * requester, while the CreateRemote overloads send them through the client addressed by channel,
 * channel and name, name, or numeric id.
 */
using Microsoft.Extensions.Logging;
using Cyleno.DM.Requester.Interaction;

namespace Cyleno.DM.Requester.Client;

public abstract partial class Requester : Cyleno.DM.Requester.Requester
{
    #region Creation methods

    /// <summary>
    /// A null factory is allowed; logging then falls back to null loggers.
    /// </summary>
    public static Cyleno.DM.Requester.Requester CreateLocal(ILoggerFactory factory = null) => new Local(factory);
    public static Cyleno.DM.Requester.Requester CreateRemote(Channel channel, ILoggerFactory factory = null) => new Remote(channel, factory);
    public static Cyleno.DM.Requester.Requester CreateRemote(Channel channel, string name, ILoggerFactory factory = null) => new Remote(channel, name, factory);
    public static Cyleno.DM.Requester.Requester CreateRemote(string name, ILoggerFactory factory = null) => new Remote(name, factory);
    public static Cyleno.DM.Requester.Requester CreateRemote(int id, ILoggerFactory factory = null) => new Remote(id, factory);

    #endregion
}
