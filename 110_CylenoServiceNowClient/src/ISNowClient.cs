namespace Cyleno.ServiceNow.Client;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// The ServiceNow client that SNowRegistration.AddServiceNowClient registers: incidents, users and groups
/// and the choice lists of the instance's tables.
/// </summary>
public interface ISNowClient : IDisposable
{
    /// <summary>
    /// Both arguments are optional.
    /// </summary>
    Task<IReadOnlyCollection<SNowIncidentInfo>> FindIncidents(IReadOnlyCollection<SNowIncidentId> idList = null, int? maxCount = null, CancellationToken cancel = default);
    Task<SNowIncidentInfo> FindIncident(SNowIncidentId incidentId, CancellationToken cancel = default);
    Task<SNowIncidentInfo> CreateIncident(SNowIncidentInfo incidentInfo, SNowIncidentAdditionalFields additionalFields = null, CancellationToken cancel = default);
    Task<SNowIncidentInfo> UpdateIncident(SNowIncidentInfo incidentInfo, SNowIncidentAdditionalFields additionalFields = null, CancellationToken cancel = default);
    Task RemoveIncident(SNowIncidentId incidentId, CancellationToken cancel = default);
    /// <summary>
    /// Returns an id in every case, creating the user when none is found.
    /// </summary>
    Task<SNowSysId> GetOrCreateUser(string userName, CancellationToken cancel = default);
    /// <summary>
    /// A null result means no such user, and none is created.
    /// </summary>
    Task<SNowSysId?> FindUser(string userName, CancellationToken cancel = default);
    Task<SNowSysId> GetOrCreateUserGroup(string groupName, CancellationToken cancel = default);
    /// <summary>
    /// A null result means no such group, and none is created.
    /// </summary>
    Task<SNowSysId?> FindUserGroup(string groupName, CancellationToken cancel = default);
    Task<IReadOnlyCollection<string>> GetIncidentResolveCodes(CancellationToken cancel = default);
    /// <summary>
    /// Labels are keyed by the field's numeric value.
    /// </summary>
    Task<IReadOnlyDictionary<int, string>> GetIncidentImpactLabels(CancellationToken cancel = default);
    Task<IReadOnlyDictionary<int, string>> GetIncidentUrgencyLabels(CancellationToken cancel = default);
}
