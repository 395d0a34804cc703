/*
 * Serves reporter registration details from the AuthorizationConfiguration options rather than
 * from a database. Lookups search RegisteredReporters by CrAppId or ReporterUid, and an entry
 * becomes a model only after its required fields are checked. IOptionsSnapshot reads the values
 * once per scope, so configuration changes show up in later scopes.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Service;

internal class ReporterRegistrationInfoRepository : IReporterRegistrationInfoRepository
{
    private readonly IOptionsSnapshot<AuthorizationConfiguration> _configuration;
    private readonly ILogger<ReporterRegistrationInfoRepository> _logger;

    public ReporterRegistrationInfoRepository(IOptionsSnapshot<AuthorizationConfiguration> configuration, ILogger<ReporterRegistrationInfoRepository> logger)
    {
        _configuration = configuration;
        _logger = logger;
    }

    /// <summary>
    /// Matches CrAppId with an ordinal, case-sensitive comparison and takes the first hit. A null
    /// list or no match gives null, while a matching entry with a missing key or URL throws from
    /// CreateModel.
    /// </summary>
    public Task<RegisteredReporterInfo?> GetReporter(string crAppId)
    {
        var model = _configuration.Value.RegisteredReporters?.FirstOrDefault(x => string.Equals(crAppId, x.CrAppId));
        if (model is null)
        {
            return Task.FromResult<RegisteredReporterInfo?>(null);
        }

        return Task.FromResult<RegisteredReporterInfo?>(CreateModel(model));
    }

    /// <summary>
    /// Only the URL and the delayed connection key are required here; the public and private keys
    /// are not checked. A null list or no match gives null.
    /// </summary>
    public Task<NotRegisteredReporterInfo?> GetNotRegisteredReporter(Guid reporterUid)
    {
        var data = _configuration.Value.RegisteredReporters?.FirstOrDefault(x => object.Equals(reporterUid, x.ReporterUid));
        if (data is null)
        {
            return Task.FromResult<NotRegisteredReporterInfo?>(null);
        }

        if (string.IsNullOrEmpty(data.Url))
        {
            throw new Exception($"URL not set for reporter {data.ReporterUid}");
        }

        if (string.IsNullOrEmpty(data.DelayedConnectionPrivateKey))
        {
            throw new Exception($"Delayed connection key not set for reporter {data.ReporterUid}");
        }

        var model = new NotRegisteredReporterInfo(data.ReporterUid, data.Url, data.DelayedConnectionPrivateKey);
        return Task.FromResult<NotRegisteredReporterInfo?>(model);
    }

    /// <summary>
    /// Unlike the single lookups, this skips invalid entries and logs them instead of throwing, so
    /// one bad entry does not hide the rest. Example: three entries, one without a PublicKey, give
    /// a collection of two.
    /// </summary>
    public Task<IReadOnlyCollection<RegisteredReporterInfo>> GetReporters()
    {
        var listFromSettings = _configuration.Value.RegisteredReporters;
        if (listFromSettings.IsNullOrEmpty())
        {
            return Task.FromResult<IReadOnlyCollection<RegisteredReporterInfo>>(Array.Empty<RegisteredReporterInfo>());
        }

        var result = new List<RegisteredReporterInfo>();
        foreach (var data in listFromSettings!)
        {
            try
            {
                result.Add(CreateModel(data));
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Failed to parse reporter model");
            }
        }

        return Task.FromResult<IReadOnlyCollection<RegisteredReporterInfo>>(result);
    }

    /// <summary>
    /// Checks PublicKey, PrivateKey and Url in that order and throws for the first one that is null
    /// or empty. CrAppId and CertificateThumbprint are passed through unchecked.
    /// </summary>
    private static RegisteredReporterInfo CreateModel(RegisteredReporterConfiguration data)
    {
        if (string.IsNullOrEmpty(data.PublicKey))
        {
            throw new Exception($"Reporter json web key not set for reporter {data.ReporterUid}");
        }

        if (string.IsNullOrEmpty(data.PrivateKey))
        {
            throw new Exception($"CachingService json web key not set for reporter {data.ReporterUid}");
        }

        if (string.IsNullOrEmpty(data.Url))
        {
            throw new Exception($"URL not set for reporter {data.ReporterUid}");
        }

        return new RegisteredReporterInfo(data.ReporterUid, data.CrAppId, data.PublicKey, data.PrivateKey, data.Url, data.CertificateThumbprint);
    }
}
