/*
 * Logs VCF channel host state events. Error events are logged as warnings and all others as
 * information. Channel-level events also log their endpoint's channel id and tags.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Extensions;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.Interface.Utils;

public class VcfLoggingObserver : IHostObserver<ChannelHostStateEvent>
{
	private readonly ILogger _log;

	public VcfLoggingObserver(ILogger log)
	{
		_log = log;
	}

	public void Notify(ChannelHostStateEvent hostEvent)
	{
		// The first matching pattern decides the level and the message format.
		if (hostEvent is ChannelHostChannelError err)
			_log.LogWarning("VCF {HostEvent}.{ChannelEndpointTag} Channel:{ChannelHost}", ToString(err), GetChannelEndpointTags(err), err.ChannelHost);
		else if (hostEvent is ChannelHostError hErr)
			_log.LogWarning("VCF {HostEvent}. Channel:{ChannelHost}", ToString(hErr), hErr.ChannelHost);
		else if(hostEvent is ChannelHostChannelEvent hChan)
		{
			_log.LogInformation("VCF {HostEvent}.{ChannelEndpointTag} Channel:{ChannelHost}", ToString(hostEvent), GetChannelEndpointTags(hChan), hostEvent.ChannelHost);
		}
		else
		{
			_log.LogInformation("VCF {HostEvent}. Channel:{ChannelHost}", ToString(hostEvent), hostEvent.ChannelHost);
		}
	}

	/// <summary>
	/// Trailing newlines, spaces and dots are trimmed so the template's own "." is not doubled:
	/// "Connected.\r\n" becomes "Connected".
	/// </summary>
	internal static string ToString(object? val) => val?.ToString()?.TrimEnd('\r', '\n', ' ', '.') ?? "";

	internal static string GetChannelEndpointTags(ChannelHostChannelEvent? hEvent)
	{
		var endpoint = hEvent?.ChannelEndPoint;
		if(endpoint == null) return "";
		// The leading space makes "{HostEvent}.{ChannelEndpointTag}" read "Connected.
		// ChannelId:…", and with no endpoint the text is empty.
		return $" ChannelId:{endpoint.ChannelId} Tags:{endpoint.GetTagsInfo()}";
	}
}
