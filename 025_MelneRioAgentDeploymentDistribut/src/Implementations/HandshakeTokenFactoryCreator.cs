/*
 * Builds a handshake token factory from plain values rather than container services. It uses a
 * slim certificate manager keyed by the root certificate thumbprint, a host info provider fixed to
 * one host and port, and a token lifetime in hours.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates;
using MelneRio.Agent.Security.Config;
using MelneRio.Agent.Security.Handshake;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Deployment.Distribution.Implementations;

public static class HandshakeTokenFactoryCreator 
{
	public static IHandshakeTokenFactory CreateHandshakeTokenFactory(
		string rootCertThumbprint,
		string hostName,
		int port,
		int tokenLifetimeHours,
		ILoggerFactory loggerFactory)
	{
		var certManager = new CertificateManagerSlim(rootCertThumbprint, loggerFactory.CreateLogger<CertificateManagerSlim>());
		var hostInfoProvider = new AgentHostInfoProvider(hostName, port);
		// For example, tokenLifetimeHours 24 becomes a one-day TimeSpan. No range check happens
		// here.
		return new HandshakeTokenFactory(
			new HandshakeTokenSettings(TimeSpan.FromHours(tokenLifetimeHours)),
			hostInfoProvider,
			certManager,
			loggerFactory
		);
	}
}

/// <summary>
/// Returns the same host and port on every call and completes synchronously.
/// </summary>
internal class AgentHostInfoProvider : IAgentHostInfoProvider
{
	private readonly string _hostName;
	private readonly int _port;

	public AgentHostInfoProvider(string hostName, int port)
	{
		_hostName = hostName;
		_port = port;
	}

	public Task<AgentHostInfo> GetAgentHostInfoAsync(CancellationToken cancellation)
	{
		return Task.FromResult(new AgentHostInfo(_hostName, _port));
	}
}
