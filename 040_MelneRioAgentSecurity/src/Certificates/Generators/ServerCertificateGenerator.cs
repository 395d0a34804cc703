/*
 * Creates the root certificate and agent certificates issued against a given root.
 * GenerateCertificate builds the root from a subject made of the company name plus the root
 * friendly name. GenerateAgentCertificate derives the subject from the agent's instance id and
 * passes the caller's root certificate, the host name and no JWT token. Both run inside a logging
 * operation that records any exception as the error result before rethrowing it. Settings come
 * from the shared constants unless the internal constructor supplies others.
 */
using System;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Security.Certificates.X509Extensions;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Certificates.Generators;

internal class ServerCertificateGeneratorSettings  
{
    internal ServerCertificateGeneratorSettings(string companyName, 
                                              string rootCertificateFriendlyName, 
                                              string agentCertificateFriendlyName)
    {
            CompanyName = companyName;
            RootCertificateFriendlyName = rootCertificateFriendlyName;
            AgentCertificateFriendlyName = agentCertificateFriendlyName;
    }

    public string? CompanyName { get; }

    public string RootCertificateFriendlyName { get; }

    public string? AgentCertificateFriendlyName { get; }

    /// <summary>
    /// Built once by the static initializer and shared by every generator created through the
    /// public constructor.
    /// </summary>
    internal static ServerCertificateGeneratorSettings Default
        = new ServerCertificateGeneratorSettings(
            CertificateConstants.DefaultCompanyName,
            CertificateConstants.DefaultRootCertificateFriendlyName,
            CertificateConstants.DefaultAgentCertificateFriendlyName);
}

public class ServerCertificateGenerator : ICertificateGenerator
{
    private readonly ILogger _logger;
    private readonly ServerCertificateGeneratorSettings _settings;

    public ServerCertificateGenerator(ILogger logger) : this(ServerCertificateGeneratorSettings.Default, logger)
    { }

    internal ServerCertificateGenerator(ServerCertificateGeneratorSettings settings, ILogger logger)
    {
        _settings = settings;
        _logger = logger;
    }

    public X509Certificate2 GenerateCertificate(string password)
    {
        using var logger = _logger.Operation(nameof(GenerateCertificate));
        try
        {
            var certSubject = CertificateSubjects.CreateRootCertificateSubject(_settings.CompanyName);
            var rootCert = X509Extensions.Certificates.CreateRootCertificate(certSubject,
                _settings.RootCertificateFriendlyName, password);
            return rootCert;
        }
        catch (Exception ex)
        {
            logger.SetErrorResult (ex);
            throw;
        }
    }

    public X509Certificate2 GenerateAgentCertificate(
            X509Certificate2 rootCertificate,
            AgentInfo agent,
            string password)
    {
        using var logger = _logger.Operation(nameof(GenerateAgentCertificate));
        try
        {
            var agentCertSubject = CertificateSubjects.CreateAgentCertificateSubject(agent.InstanceId);
            // A null or empty HostName gives an empty name list. jwtToken is null here, whereas
            // the agent-side generator passes its access token and no root.
            var clientCert = X509Extensions.Certificates.CreateAgentCertificate(agentCertSubject,
                _settings.AgentCertificateFriendlyName,
                rootCertificate,
                string.IsNullOrEmpty(agent.HostName) ? [] : [agent.HostName],
                password,
                jwtToken: null);
            return clientCert;
        }
        catch (Exception ex)
        {
            // throw; rethrows the same exception with its stack intact after the logging scope has
            // recorded the error.
            logger.SetErrorResult (ex);
            throw;
        }
    }
}
