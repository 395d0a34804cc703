using System.Collections.Generic;
using Cyleno.SPP.Communication;

namespace Cyleno.Communication.NamedPier;

/// <summary>
/// Picks, among the connected endpoints, those a call for pierName may be passed on to when no endpoint has that
/// pier name itself; the first one returned is used.
/// </summary>
public interface IPierSearchRouter
{
    List<ChannelEndPoint> Apply(IReadOnlyList<ChannelEndPoint> endpoints, string pierName);
}
