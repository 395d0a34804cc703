/*
 * Builds an agent certificate on the agent side without any issuing root. The subject comes from
 * the instance id and the friendly name from the settings, and the access token bytes go to the
 * certificate helper together with the password. Settings default to a shared instance carrying
 * the constant agent friendly name, and their constructors are internal. WithLogging returns a
 * decorator that runs the same generation inside a logging operation and records failures.
 */
using System;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates.X509Extensions;

namespace MelneRio.Agent.Security.Certificates.Generators;

public class AgentCertificateGeneratorSettings
{
    internal AgentCertificateGeneratorSettings()
        : this(CertificateConstants.DefaultAgentCertificateFriendlyName)
    { }

    internal AgentCertificateGeneratorSettings(
            string agentCertificateFriendlyName)
    {
        AgentCertificateFriendlyName = agentCertificateFriendlyName;
    }

    public string AgentCertificateFriendlyName { get; }

    public static AgentCertificateGeneratorSettings Default { get; } = new();
}

public class AgentCertificateGenerator : ICertificateGenerator
{
    private readonly AgentCertificateGeneratorSettings _settings;
    private readonly byte[] _accessToken;
    private readonly AgentInstanceId _instanceId;
    private readonly string _hostName;
        
    public AgentCertificateGenerator(
        AgentInstanceId instanceId, byte[] accessToken, string hostName)
            : this(AgentCertificateGeneratorSettings.Default,
                instanceId, accessToken, hostName)
    { }

    public AgentCertificateGenerator(AgentCertificateGeneratorSettings settings,
        AgentInstanceId instanceId, byte[] accessToken, string hostName)
    {
        _settings = settings;
        _instanceId = instanceId;
        _accessToken = accessToken;
        _hostName = hostName;
    }

    public X509Certificate2 GenerateCertificate(string password)
    {
        var agentCertSubject = CertificateSubjects.CreateAgentCertificateSubject(_instanceId);
        // rootCertificate is null here, unlike the server-side generator. A null or empty host
        // name becomes an empty name list, so "" gives [] and "srv01" gives ["srv01"].
        var clientCert = X509Extensions.Certificates.CreateAgentCertificate(agentCertSubject,
            _settings.AgentCertificateFriendlyName,
            rootCertificate: null, 
            string.IsNullOrEmpty(_hostName) ? [] : [_hostName],
            password,
            _accessToken);
        return clientCert;
    }

    public ICertificateGenerator WithLogging(ILogger logger)
    {
        return new AgentCertificateGeneratorWithLogging(this, logger);
    }
}

internal class AgentCertificateGeneratorWithLogging : ICertificateGenerator
{
    private readonly AgentCertificateGenerator _certificateGenerator;
    private readonly ILogger _logger;

    public AgentCertificateGeneratorWithLogging(
        AgentCertificateGenerator certificateGenerator, ILogger logger)
    {
        _certificateGenerator = certificateGenerator;
        _logger = logger;
    }

    public X509Certificate2 GenerateCertificate(string password)
    {
        // The using statement disposes the operation scope on both return and throw. On failure
        // the exception is first recorded as its error result and then rethrown with throw;, which
        // keeps the original stack trace.
        using var logger = _logger.Operation(nameof(GenerateCertificate));
        try
        {
            return _certificateGenerator.GenerateCertificate(password);
        }
        catch (Exception ex)
        {
            logger.SetErrorResult(ex);
            throw;
        }
    }
}
