/*
 * Keeps locally stored alarm-to-incident records in step with ServiceNow. A sync pass reads every
 * row of the SNowDbContext Incidents table and fetches the matching remote incidents in one call.
 * It then creates, updates or resolves each remote incident and saves or deletes the row.
 * MakeIncidentInfo builds each outgoing incident from the row, the optional alarm and the
 * settings, and gets caller and assignment group ids through GetCallerId and GetAssignmentGroupId,
 * which cache them in the shared SNowSessionStore. The test methods check the connection, the
 * configured names and the close code, and run a create, read and resolve round trip; each async
 * public method turns failures into a response State but rethrows cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using MelneRio.ServiceNow.Client.ClientResponses;
using MelneRio.ServiceNow.Client.Db;
using MelneRio.ServiceNow.Client.Exceptions;
using SelvoVio;
using Cyleno.ServiceNow.Client;
using Cyleno.StructuredLogging;

namespace MelneRio.ServiceNow.Client.Impl;

internal sealed class SNowAdapter : IDisposable
{
    private static readonly ILogger Log = LogProvider.GetLogger(null, "Cyleno.ServiceNow.Client", 1);

    private readonly ISNowClient _snowClient;

    /// <summary>
    /// Current service settings
    /// </summary>
    private readonly ISettings _settings;

    /// <summary>
    /// Entities and Alarms service. Used for alarm lookup
    /// </summary>
    private readonly IAlarmsManager _alarmsManager;

    /// <summary>
    /// Cached caller and assignment group ids
    /// </summary>
    private readonly SNowSessionStore _sessionStore;

    /// <summary>
    /// Built once in the constructor from settings and returned unchanged by GetAdditionalFields
    /// when no value is a placeholder.
    /// </summary>
    private readonly SNowIncidentAdditionalFields _additionalFields;
    /// <summary>
    /// True when at least one configured value is exactly "%" followed by one digit, such as "%3";
    /// "%10" or "x%3" do not match. Only then does GetAdditionalFields build a per-incident copy.
    /// </summary>
    private readonly bool _additionalFieldsWithParams;

    /// <summary>
    /// Fetches the impact and urgency label maps one after the other and returns both sorted by
    /// key. For example, remote keys 3, 1, 2 come back as 1, 2, 3. Certificate errors map to
    /// NoConnection, caller and group lookup failures to their own states, and everything else to
    /// Failed.
    /// </summary>
    public async Task<ILoadImpactAndUrgencyLabelsResponse> LoadImpactAndUrgencyLabels(CancellationToken cancel = default)
    {
        using var logOp = Log.Operation();
        try
        {
            var impactLabels = await _snowClient.GetIncidentImpactLabels(cancel);
            var urgencyLabels = await _snowClient.GetIncidentUrgencyLabels(cancel);
            logOp.FinishOperationText = "LoadImpactAndUrgencyLabels: Success";

            return new LoadImpactAndUrgencyLabelsResponse
            {
                State = ResponseState.Success,
                ImpactLabels = Array.ConvertAll(
                    impactLabels.OrderBy(c => c.Key).ToArray(),
                    impactLabel => new ImpactOrUrgencyLabel { Key = impactLabel.Key, Name = impactLabel.Value }),
                UrgencyLabels = Array.ConvertAll(
                    urgencyLabels.OrderBy(c => c.Key).ToArray(),
                    urgencyLabel => new ImpactOrUrgencyLabel { Key = urgencyLabel.Key, Name = urgencyLabel.Value }),
            };
        }
        catch (Exception e)
        {
            Log.Error(e, "LoadImpactAndUrgencyLabels: Failed");
            // Cancellation is logged as an error like any failure but is then rethrown rather than
            // folded into the response, so callers observe the cancel.
            if (e is OperationCanceledException)
                throw;
            return new LoadImpactAndUrgencyLabelsResponse
            {
                State = e is SNowCertificateException ? ResponseState.NoConnection
                    : e is CallerUserNotFoundException ? ResponseState.CallerNotFound
                    : e is AssignmentGroupNotFoundException ? ResponseState.AssignmentGroupNotFound
                    : ResponseState.Failed,
                ErrorMessage = e.Message
            };
        }
    }

    /// <summary>
    /// Only snowClient and settings are null-checked; alarmsManager and sessionStore are stored as
    /// given and are dereferenced later by SynchronizeIncidents and the id lookups.
    /// </summary>
    public SNowAdapter(ISNowClient snowClient, ISettings settings, IAlarmsManager alarmsManager, SNowSessionStore sessionStore)
    {
        _snowClient = snowClient ?? throw new ArgumentNullException(nameof(snowClient));
        _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        _alarmsManager = alarmsManager;
        _sessionStore = sessionStore;
        // A null AdditionalFields setting becomes an empty list, so the Any check below and later
        // Select calls never see a null list.
        _additionalFields = new SNowIncidentAdditionalFields
        {
            AdditionalFields = settings.AdditionalFields?
                .Select(p => new SNowAlarmsFieldConfig
                {
                    FieldName = p.FieldName,
                    FieldValue = p.FieldValue
                })
                .ToList() ?? new List<SNowAlarmsFieldConfig>()
        };
        // The list and this flag are computed once here, so later changes to the field settings
        // are not reflected until a new adapter is built.
        _additionalFieldsWithParams = _additionalFields.AdditionalFields.Any(field => System.Text.RegularExpressions.Regex.IsMatch(field.FieldValue, @"^%\d$"));
    }

    /// <summary>
    /// Checks that the close code from Settings is known to ServiceNow
    /// </summary>
    private async Task CheckCloseCodeAndThrow(string closeCode, CancellationToken cancel = default)
    {
        // Passes if any returned resolve code matches via EqualsInv; an empty list from the server
        // always throws SNowConfigurationException.
        var foundResolveCodes = await _snowClient.GetIncidentResolveCodes(cancel);

        var foundCorrectCloseCode = foundResolveCodes.Any(c => c.EqualsInv(closeCode));
        if (!foundCorrectCloseCode)
            throw new SNowConfigurationException($"Failed to verify ServiceNow settings." +
                                                 $" Cannot find the specified close code: \"{closeCode}\"." +
                                                 $" Make sure that the close code was configured properly.");
    }

    /// <summary>
    /// Ensures the configured caller exists remotely via GetOrCreateUser, and an empty caller name
    /// is a successful no-op. The returned id is only logged and not written to the session store,
    /// so GetCallerId still does its own lookup.
    /// </summary>
    public async Task<IVoidResponse> CreateCaller(CancellationToken cancel = default)
    {
        using var logOp = Log.Operation($"Caller name: \"{_settings.Caller}\"");
        try
        {
            if (_settings.Caller.NotEmpty())
            {
                var id = await _snowClient.GetOrCreateUser(_settings.Caller, cancel);
                logOp.FinishOperationText = $"Caller Id: \"{id}\"";
            }
            else
            {
                logOp.FinishOperationText = "Caller name is empty";
            }

            return new VoidResponse { State = ResponseState.Success, };
        }
        catch (Exception e)
        {
            logOp.FinishOperationText = e.Message;
            Log.Error(e, "CreateCaller Failed");
            if (e is OperationCanceledException)
                throw;
            // Exceptions that IsSNowConnectionError recognizes map to NoConnection; all others map
            // to Failed, with the message passed through.
            return new VoidResponse { State = e.IsSNowConnectionError() ? ResponseState.NoConnection : ResponseState.Failed, ErrorMessage = e.Message };
        }
    }

    /// <summary>
    /// Same pattern as CreateCaller, applied to the assignment group name through
    /// GetOrCreateUserGroup.
    /// </summary>
    public async Task<IVoidResponse> CreateAssignmentGroup(CancellationToken cancel = default)
    {
        using var logOp = Log.Operation($"AssignmentGroup name: \"{_settings.AssignmentGroup}\"");
        try
        {
            if (_settings.AssignmentGroup.NotEmpty())
            {
                var id = await _snowClient.GetOrCreateUserGroup(_settings.AssignmentGroup, cancel);
                logOp.FinishOperationText = $"AssignmentGroup Id: \"{id}\"";
            }
            else
            {
                logOp.FinishOperationText = "AssignmentGroup name is empty";
            }

            return new VoidResponse { State = ResponseState.Success, };
        }
        catch (Exception e)
        {
            logOp.FinishOperationText = e.Message;
            Log.Error(e, "CreateAssignmentGroup Failed");
            if (e is OperationCanceledException)
                throw;
            return new VoidResponse { State = e.IsSNowConnectionError() ? ResponseState.NoConnection : ResponseState.Failed, ErrorMessage = e.Message };
        }
    }

    /// <summary>
    /// Returns null when no caller is configured, so incidents then go out without a caller.
    /// Otherwise it serves the cached id unless ignoreCache is set. A fresh lookup stores its
    /// result even when null and then throws CallerUserNotFoundException, and because a null cache
    /// entry counts as empty, the next call looks it up again.
    /// </summary>
    private async Task<SNowSysId?> GetCallerId(bool ignoreCache, CancellationToken cancel = default)
    {
        if (_settings.Caller.IsEmpty())
            return null;

        if (_sessionStore.CallerId.HasValue && !ignoreCache)
            return _sessionStore.CallerId;

        var id = await _snowClient.FindUser(_settings.Caller, cancel);
        _sessionStore.CallerId = id;

        if (!id.HasValue)
            throw new CallerUserNotFoundException(_settings.Caller);

        return id;
    }

    /// <summary>
    /// Mirrors GetCallerId for the assignment group: null when none is configured, cached unless
    /// ignoreCache, and AssignmentGroupNotFoundException when the name is unknown remotely.
    /// </summary>
    private async Task<SNowSysId?> GetAssignmentGroupId(bool ignoreCache, CancellationToken cancel = default)
    {
        if (_settings.AssignmentGroup.IsEmpty())
            return null;

        if (_sessionStore.AssignmentGroupId.HasValue && !ignoreCache)
            return _sessionStore.AssignmentGroupId;

        var id = await _snowClient.FindUserGroup(_settings.AssignmentGroup, cancel);
        _sessionStore.AssignmentGroupId = id;

        if (!id.HasValue)
            throw new AssignmentGroupNotFoundException(_settings.AssignmentGroup);

        return id;
    }

    /// <summary>
    /// Return additional fields from settings
    /// </summary>.
    private SNowIncidentAdditionalFields GetAdditionalFields(
        IAlarmInfo alarm, DbSNowIncident dbIncident)
    {
        // Without placeholders the shared instance is returned itself, so callers must not modify
        // it. With placeholders a fresh list is built per call; for example, FieldValue "%2"
        // becomes the record's EntityName, while plain text stays as written.
        if (!_additionalFieldsWithParams)
        {
            return _additionalFields;
        }

        return new SNowIncidentAdditionalFields
        {
            AdditionalFields = _additionalFields.AdditionalFields?
                .Select(p => new SNowAlarmsFieldConfig
                {
                    FieldName = p.FieldName,
                    FieldValue = ConvertAdditionalFieldValue(p.FieldValue, alarm, dbIncident)
                })
                .ToList()
        };
    }

    /// <summary>
    /// Converts additional field with parameter values to string value.
    /// </summary>
    /// <param name="value">field value.</param>
    /// <param name="alarm"><see cref="IAlarmInfo"/>.</param>
    /// <param name="dbIncident"><see cref="DbSNowIncident"/>.</param>
    private string ConvertAdditionalFieldValue(
        string value, IAlarmInfo alarm, DbSNowIncident dbIncident)
    {
        // Maps "%1".."%8" to alarm or record values. "%6" and any other text pass through
        // unchanged. "%4" is formatted in the server's local time zone and current culture. "%1"
        // reads alarm.Name, or gives an empty string when GetAlarm returned null.
        switch (value)
        {
            case "%1":
                return alarm?.Name ?? string.Empty;
            case "%2":
                return dbIncident.EntityName;
            case "%3":
                return dbIncident.Description;
            case "%4":
                return dbIncident.AlarmTriggeredTime.ToLocalTime().ToString();
            case "%5":
                // "%5" and "%7" yield the enum or id text produced by ToString.
                return dbIncident.AlarmStatus.ToString();
            case "%6":
                return value;
            case "%7":
                return dbIncident.TriggeredSubAlarmId.ToString();
            case "%8":
                return dbIncident.Source;
            default:
                return value;
        }
    }

    /// <inheritdoc/>
    public void Dispose()
    { }

    /// <summary>
    /// Runs one pass over every stored record and returns the incidents it created and those found
    /// resolved remotely; updated incidents appear only in the log counts. Each change is saved
    /// right after it is made, so a failure partway through leaves earlier rows committed while the
    /// response reports only the error, with empty lists.
    /// </summary>
    public async Task<ISynchronizeResponse> SynchronizeIncidents(CancellationToken cancel = default)
    {
        using var logOp = Log.Operation();

        try
        {
            var createdIncidents = new List<DbSNowIncident>();
            var updatedIncidents = new List<DbSNowIncident>();
            var resolvedIncidents = new List<DbSNowIncident>();

            await using var dbContext = new SNowDbContext();

            // Only the key and remote id are loaded up front; each full row is reloaded inside the
            // loop.
            var dbIncidentIds = await dbContext.Incidents
                .Select(inc => new { Id = inc.Id, IncidentId = inc.IncidentId })
                .ToListAsync(cancel);

            // Rows without a remote id have no incident yet and are left out of the remote fetch.
            var knownIncidentIds = dbIncidentIds
                .Where(s => s.IncidentId != null)
                .Select(i => (SNowIncidentId)i.IncidentId)
                .ToList();
            // Refreshes the cached caller id from the server before the fetch when there is
            // anything to fetch. If the configured caller is not found remotely, this throws and
            // fails the whole pass.
            if (knownIncidentIds.Count != 0)
            {
                // Trigger CallerId and AssignmentGroupId resolution
                // before parallel access to FindIncidents
                await GetCallerId(ignoreCache: true, cancel);
            }

            var snowIncidents = await _snowClient.FindIncidents(knownIncidentIds, cancel: cancel);
            // ToDictionary throws on a repeated IncidentId, which would end the pass through the
            // outer catch.
            var knownIncidentsMap = snowIncidents.ToDictionary(i => i.IncidentId);

            foreach (var dbIncidentId in dbIncidentIds)
            {
                // Re-queried by primary key; a row deleted since the id list was read is skipped.
                var dbIncident = await dbContext.Incidents.FirstOrDefaultAsync(inc => inc.Id == dbIncidentId.Id, cancel);

                if (dbIncident == null)
                {
                    continue;
                }

                Log.Verbose(() => $"Incident synchronize\r\n\tDbRecord:{dbIncident.ToJsonSafe()}");
                // May return null; MakeIncidentInfo and ConvertAdditionalFieldValue both accept a
                // null alarm.
                var alarm = _alarmsManager.GetAlarm(dbIncident.AlarmId);
                if (dbIncident.IncidentId != null)
                {
                    // A stored remote id that the server did not return is treated as gone: the
                    // row is deleted and does not appear in the response.
                    if (!knownIncidentsMap.TryGetValue((SNowIncidentId)dbIncident.IncidentId, out var foundIncident))
                    {
                        Log.Warn("Unable to find the known Incident[{IncidentId}] for TrSubAlarm[{TriggeredSubAlarmId}]. Remove",
                                 dbIncident.IncidentId, dbIncident.TriggeredSubAlarmId);

                        dbContext.Incidents.Remove(dbIncident);
                        await dbContext.SaveChangesAsync(cancel);
                        continue;
                    }

                    Log.Verbose(() => $"Loaded incident\r\n\tSNowIncident:{foundIncident.ToJsonSafe()}");

                    // Any remote state at or beyond Resolved in enum order counts as resolved
                    // remotely.
                    if (foundIncident.State >= SNowIncidentState.Resolved)
                    {
                        // Both sides resolved, so the row is dropped without being reported as
                        // resolved by the server.
                        if (dbIncident.IncidentTargetStatus == SNowIncidentState.Resolved)
                        {
                            Log.Info("Incident and alarm are both resolved. Removing the db record. Incident[{IncidentId}] for TrSubAlarm[{TriggeredSubAlarmId}]",
                                     dbIncident.IncidentId, dbIncident.TriggeredSubAlarmId);

                            dbContext.Incidents.Remove(dbIncident);
                            await dbContext.SaveChangesAsync(cancel);
                            continue;
                        }

                        // Alarm still open locally and re-triggered after the last push, for
                        // example triggered at 10:05 with the last update at 10:00. A new incident
                        // is created, the row is repointed at it, and the row is reported as
                        // created.
                        if (dbIncident.IncidentTargetStatus < SNowIncidentState.Resolved &&
                            dbIncident.AlarmTriggeredTime > dbIncident.IncidentUpdateTime)
                        {
                            Log.Info("Incident was resolved on the SNow side before it was changed by TordeTo." +
                                " Creating a new Incident. Incident[{IncidentId}] for TrSubAlarm[{TriggeredSubAlarmId}].",
                                dbIncident.IncidentId, dbIncident.TriggeredSubAlarmId);

                            // Resetting the target to New makes MakeIncidentInfo send New as the
                            // state of the created incident.
                            dbIncident.IncidentTargetStatus = SNowIncidentState.New;
                            var newIncident = await MakeIncidentInfo(incidentId: null, alarm, dbIncident, incidentCreating: true, cancel);
                            var incCreated = await _snowClient.CreateIncident(newIncident, GetAdditionalFields(alarm, dbIncident), cancel);
                            dbIncident.IncidentId = incCreated.IncidentId;
                            dbIncident.IncidentNumber = incCreated.IncidentNumber;
                            dbIncident.IncidentCurrentStatus = incCreated.State;
                            dbIncident.IncidentUpdateTime = DateTime.UtcNow;
                            dbContext.Incidents.Update(dbIncident);
                            await dbContext.SaveChangesAsync(cancel);
                            createdIncidents.Add(dbIncident);

                            Log.Verbose(() => $"Incident synchronized" +
                                $"\r\n\tDbRecord:{dbIncident.ToJsonSafe()}" +
                                $"\r\n\tNewSNowIncident:{newIncident.ToJsonSafe()}");
                        }
                        else
                        {
                            // Otherwise the remote resolution stands. Its time, resolver and notes
                            // are copied onto the row before the row is deleted and reported in
                            // resolvedIncidents, and a missing resolve time falls back to the
                            // current UTC time.
                            Log.Info("Incident was resolved on the SNow side. Removing the db record. Incident[{IncidentId}] for TrSubAlarm[{TriggeredSubAlarmId}].",
                                     dbIncident.IncidentId, dbIncident.TriggeredSubAlarmId);

                            dbIncident.IncidentResolveTime = foundIncident.ResolvedAt?.UtcDateTime ?? DateTime.UtcNow;
                            dbIncident.IncidentResolvedBy = foundIncident.ResolvedBy ?? "";
                            dbIncident.IncidentResolveNotes = foundIncident.CloseNotes ?? "";
                            resolvedIncidents.Add(dbIncident);
                            dbContext.Incidents.Remove(dbIncident);
                            await dbContext.SaveChangesAsync(cancel);
                        }

                        continue;
                    }

                    // An update is pushed only when the alarm re-triggered after the last push or
                    // was resolved locally; otherwise the row is left untouched this pass.
                    if (dbIncident.IncidentUpdateTime < dbIncident.AlarmTriggeredTime ||
                        dbIncident.IncidentTargetStatus == SNowIncidentState.Resolved)
                    {
                        var incident = await MakeIncidentInfo((SNowIncidentId)dbIncident.IncidentId, alarm, dbIncident,
                                                              incidentCreating: false, cancel);

                        // SNow doesn't allow to set resolved state for not assigned incidents
                        if (dbIncident.IncidentTargetStatus == SNowIncidentState.Resolved &&
                            foundIncident.State > incident.State)
                        {
                            incident.State = foundIncident.State;
                        }

                        var updated = await _snowClient.UpdateIncident(incident, cancel: cancel);

                        // A locally resolved row is deleted once the update succeeds and is not
                        // added to any result list.
                        if (dbIncident.IncidentTargetStatus == SNowIncidentState.Resolved)
                        {
                            // Incident resolved by agent.
                            dbContext.Incidents.Remove(dbIncident);
                            await dbContext.SaveChangesAsync(cancel);

                            Log.Info("Incident was resolved by MelneRio. State:{State} {Impact} Incident[{IncidentId}] for TrSubAlarm[{TriggeredSubAlarmId}].",
                                     dbIncident.IncidentTargetStatus, dbIncident.IncidentTargetImpact, dbIncident.IncidentId, dbIncident.TriggeredSubAlarmId);
                        }
                        else
                        {
                            // Setting IncidentUpdateTime to now means the same trigger will not
                            // cause another update on the next pass.
                            dbIncident.IncidentNumber = updated.IncidentNumber;
                            dbIncident.IncidentCurrentStatus = updated.State;
                            dbIncident.IncidentUpdateTime = DateTime.UtcNow;
                            dbContext.Incidents.Update(dbIncident);
                            await dbContext.SaveChangesAsync(cancel);
                            updatedIncidents.Add(dbIncident);

                            Log.Info("Incident was updated. State:{State} {Impact} Incident[{IncidentId}] for TrSubAlarm[{TriggeredSubAlarmId}].",
                                     dbIncident.IncidentCurrentStatus, dbIncident.IncidentTargetImpact, dbIncident.IncidentId, dbIncident.TriggeredSubAlarmId);
                        }

                        Log.Verbose(() => $"Incident synchronized" +
                                    $"\r\n\tDbRecord:{dbIncident.ToJsonSafe()}" +
                                    $"\r\n\tNewSNowIncident:{incident.ToJsonSafe()}");
                    }
                }
                else
                {
                    // No remote id yet, so the incident is created and its id, number and state
                    // are stored on the row before it is reported as created.
                    var incident = await MakeIncidentInfo(incidentId: null, alarm, dbIncident, incidentCreating: true, cancel);
                    var created = await _snowClient.CreateIncident(incident, GetAdditionalFields(alarm, dbIncident), cancel);
                    dbIncident.IncidentId = created.IncidentId;
                    dbIncident.IncidentNumber = created.IncidentNumber;
                    dbIncident.IncidentCurrentStatus = created.State;
                    dbIncident.IncidentUpdateTime = DateTime.UtcNow;
                    dbContext.Incidents.Update(dbIncident);
                    await dbContext.SaveChangesAsync(cancel);
                    createdIncidents.Add(dbIncident);

                    Log.Info("Incident was added. State:{State} {Impact} Incident[{IncidentId}] for TrSubAlarm[{TriggeredSubAlarmId}].",
                             dbIncident.IncidentCurrentStatus, dbIncident.IncidentTargetImpact, dbIncident.IncidentId, dbIncident.TriggeredSubAlarmId);

                    Log.Verbose(() => $"Incident synchronized" +
                                $"\r\n\tDbRecord:{dbIncident.ToJsonSafe()}" +
                                $"\r\n\tNewSNowIncident:{incident.ToJsonSafe()}");
                }
            }


            // Only created and server-resolved incidents go into the response; updatedIncidents is
            // used just for the count logged below.
            var ret = MakeSuccessResponse(createdIncidents, resolvedIncidents);
            if (ret.CreatedIncidents.Length != 0)
            {
                Log.Verbose(() => $"CreatedIncidents result:\r\n\t{string.Join("\r\n\t", ret.CreatedIncidents.Select(i => i.ToJsonSafe()))}");
            }

            if (ret.ResolvedIncidents.Length != 0)
            {
                Log.Verbose(() => $"ResolvedIncidents result:\r\n\t{string.Join("\r\n\t", ret.ResolvedIncidents.Select(i => i.ToJsonSafe()))}");
            }

            logOp.FinishOperationText = $"{ret.State} {ret.ErrorMessage} Created:{ret.CreatedIncidents?.Length ?? 0} Updated:{updatedIncidents.Count} ResolvedBySNow:{ret.ResolvedIncidents?.Length ?? 0}";
            return ret;
        }
        catch (Exception e)
        {
            Log.Error(e, "SynchronizeIncidents Failed");
            if (e is OperationCanceledException)
                throw;
            return new SynchronizeResponse
            {
                State = e.IsSNowConnectionError() ? ResponseState.NoConnection : ResponseState.Failed,
                ErrorMessage = e.Message,
                CreatedIncidents = Array.Empty<ICreatedIncident>(),
                ResolvedIncidents = Array.Empty<IResolvedIncident>()
            };
        }
    }

    /// <summary>
    /// In full mode this sends the description, the entity name and, when present, the source.
    /// Otherwise one of two fixed notice texts replaces the alarm details, chosen by
    /// IsVAOInstalled.
    /// </summary>
    private string getIncidentDescription(DbSNowIncident dbIncident)
    {
        if (_settings.IsFullMode)
            return "Description: " + dbIncident.Description +
                   "\r\nEntityName: " + dbIncident.EntityName +
                   (dbIncident.Source.NotEmpty() ? "\r\nSource: " + dbIncident.Source : "");

        if (_settings.IsVAOInstalled)
            return @"Alarm details are not available in the Orchestrator Edition of Cyleno ONE.
Cyleno ONE Orchestrator Edition is included with Cyleno Recovery Orchestrator to allow management of virtual machine groups, using the Business View feature.";

        return @"Alarm details are not available in the Community Edition.
Upgrade to the full version to get: 
  - Full email notifications
  - Unlimited access to reports and dashboards
  - Automated report generation and distribution
  - Capacity planning and deployment modeling capabilities
  - Performance and change history with no restrictions
  - And much more...";
    }

    /// <summary>
    /// State is set only when creating or when the target is Resolved; for ordinary updates it is
    /// null. Cause, and on creation the knowledge comment, are included only when IncludeKb is set
    /// and an alarm is present. Caller and group ids come from the cache, and an unknown configured
    /// name throws.
    /// </summary>
    private async Task<SNowIncidentInfo> MakeIncidentInfo(
        SNowIncidentId? incidentId,
        IAlarmInfo? alarm,
        DbSNowIncident dbIncident,
        bool incidentCreating,
        CancellationToken cancel)
    {
        var incident = new SNowIncidentInfo()
        {
            IncidentId = incidentId,
            Subject = dbIncident.DisplayName,
            Cause = _settings.IncludeKb ? alarm?.Cause : null,
            CallerId = await GetCallerId(ignoreCache: false, cancel),
            AssignmentGroupId = await GetAssignmentGroupId(ignoreCache: false, cancel),
            State = dbIncident.IncidentTargetStatus == SNowIncidentState.Resolved || incidentCreating ?
                dbIncident.IncidentTargetStatus : null,
            Urgency = dbIncident.IncidentTargetUrgency,
            Impact = dbIncident.IncidentTargetImpact,
            Description = getIncidentDescription(dbIncident),
        };

        if (incidentCreating && _settings.IncludeKb && alarm != null)
        {
            incident.Comment = "Summary: " + alarm.Summary + "\r\nResolution: " + alarm.Resolution +
                               (alarm.External.NotEmpty() ? "\r\nExternal: " + alarm.External : "") +
                               (alarm.Custom.NotEmpty() ? "\r\nCustom: " + alarm.Custom : "");
        }

        // Resolving adds the configured close code and notes made of the alarm's resolve
        // description plus an optional "Comment:" line.
        if (dbIncident.IncidentTargetStatus == SNowIncidentState.Resolved)
        {
            incident.CloseCode = _settings.CloseCode;
            incident.CloseNotes = dbIncident.AlarmResolveDescription +
                (dbIncident.AlarmResolveComment.NotEmpty() ? "\r\nComment: " + dbIncident.AlarmResolveComment : "");
        }

        return incident;
    }

    /// <summary>
    /// Projects rows to response items, and a missing resolve time becomes the current UTC time.
    /// The ! operators only silence nullability warnings; SynchronizeIncidents sets both strings to
    /// non-null values before adding a row to the resolved list.
    /// </summary>
    private static SynchronizeResponse MakeSuccessResponse(IEnumerable<DbSNowIncident> createdIncidents, IEnumerable<DbSNowIncident> resolvedIncidents)
    {
        return new SynchronizeResponse
        {
            State = ResponseState.Success,
            CreatedIncidents = createdIncidents.Select(i => new CreatedIncident
            {
                TriggeredSubAlarmId = i.TriggeredSubAlarmId,
                IncidentId = i.IncidentId,
                IncidentDisplayName = i.DisplayName
            }).Cast<ICreatedIncident>().ToArray(),
            ResolvedIncidents = resolvedIncidents.Select(i => new ResolvedIncident
            {
                TriggeredSubAlarmId = i.TriggeredSubAlarmId,
                ResolveTime = i.IncidentResolveTime ?? DateTime.UtcNow,
                ResolvedBy = i.IncidentResolvedBy!,
                ResolveNotes = i.IncidentResolveNotes!,
            }).Cast<IResolvedIncident>().ToArray()
        };
    }

    /// <summary>
    /// Checks in order that a one-item incident query succeeds, that the caller and group names
    /// resolve (bypassing and refreshing the cache), and that the close code exists; the first
    /// failure decides the State. On a certificate error the untrusted certificate is returned in
    /// the response.
    /// </summary>
    public async Task<ITestConnectionResponse> TestConnectionSafe(CancellationToken cancel = default)
    {
        using var logOp = Log.Operation();
        try
        {
            await _snowClient.FindIncidents(null, 1, cancel);
            await GetCallerId(ignoreCache: true, cancel);
            await GetAssignmentGroupId(ignoreCache: true, cancel);
            await CheckCloseCodeAndThrow(_settings.CloseCode, cancel);

            logOp.FinishOperationText = "TestConnection: Success";
            return new TestConnectionResponse { State = ResponseState.Success };
        }
        catch (Exception e)
        {
            Log.Error(e, "TestConnection Failed");
            if (e is OperationCanceledException)
                throw;
            return new TestConnectionResponse
            {
                State = e is SNowCertificateException ? ResponseState.NoConnection
                    : e is CallerUserNotFoundException ? ResponseState.CallerNotFound
                    : e is AssignmentGroupNotFoundException ? ResponseState.AssignmentGroupNotFound
                    : ResponseState.Failed,
                ErrorMessage = e.Message,
                UntrustedCertificate = (e as SNowCertificateException)?.GetSslCert()
            };
        }
    }

    /// <summary>
    /// Creates a real test incident with fixed medium urgency and low impact, reads it back,
    /// resolves it with the configured close code, and returns a link to it. An empty subject or
    /// resolve description fails before any remote call. The unconverted additional field list is
    /// sent, so placeholder values such as "%1" go out literally.
    /// </summary>
    public async Task<ITestIntegrationResponse> TestIntegrationSafe(string subject, string description, string resolveDescription,
        string cause, string knowledge, CancellationToken cancel = default)
    {
        using var logOp = Log.Operation($"Subject:\"{subject}\" resolveDescription:\"{resolveDescription}\"");
        try
        {
            if (subject.IsEmpty())
                throw new ArgumentException("Subject is empty");

            if (resolveDescription.IsEmpty())
                throw new ArgumentException("ResolveDescription is empty");

            var newIncident = new SNowIncidentInfo
            {
                Subject = subject,
                Description = description,
                CallerId = await GetCallerId(ignoreCache: true, cancel),
                AssignmentGroupId = await GetAssignmentGroupId(ignoreCache: true, cancel),
                State = SNowIncidentState.New,
                Urgency = SNowIncidentUrgency.Medium,
                Impact = SNowIncidentImpact.Low,
                Cause = _settings.IncludeKb ? cause : null,
                Comment = _settings.IncludeKb ? knowledge : null
            };

            // The close code is checked before the create, so an unknown code fails the test
            // without leaving a test incident behind.
            await CheckCloseCodeAndThrow(_settings.CloseCode, cancel);

            Log.Info("TestIncident: Creating " + newIncident.ToJsonSafe());

            var incCreated = await _snowClient.CreateIncident(
                newIncident,
                _additionalFields,
                cancel);

            if (!incCreated.IncidentId.HasValue)
                throw new InvalidOperationException("Created incident has no IncidentId");

            Log.Info($"TestIncident[{incCreated.IncidentId}]: Created. Getting it back");
            var gotIncident = await _snowClient.FindIncident(incCreated.IncidentId.Value, cancel);
            Log.Info($"TestIncident[{incCreated.IncidentId}]: Got {gotIncident.ToJsonSafe()}");

            if (gotIncident == null)
            {
                var message = "Failed to test ServiceNow integration. Cannot find the created test incident.";
                throw new SNowException(message);
            }

            try
            {
                gotIncident.State = SNowIncidentState.Resolved;
                gotIncident.CloseCode = _settings.CloseCode;
                gotIncident.CloseNotes = resolveDescription;

                Log.Info($"TestIncident[{incCreated.IncidentId}]: Resolving {gotIncident.ToJsonSafe()}");
                await _snowClient.UpdateIncident(gotIncident, cancel: cancel);
            }
            catch (SNowException ex) when (ex.ErrorType == SNowErrorTypes.UpdateErrorDueToWrongCloseCodeException)
            {
                // When the update is rejected over the close code, the recheck replaces that error
                // with the configuration message if the code is unknown; otherwise the original
                // exception is rethrown.
                await CheckCloseCodeAndThrow(_settings.CloseCode, cancel);
                throw;
            }

            logOp.FinishOperationText = $"TestIncident[{incCreated.IncidentId}]: Success";
            // Trims all trailing slashes and appends one, so "{InstanceHost}/" and a bare
            // "{InstanceHost}" both give a single separator; for example, "host//" becomes
            // "host/".
            var lastSlashInTmpl = _settings.InstanceUrl.TrimEnd('/') + '/';
            var createdIncidentUrl = MonitorServiceSettings.ServiceNowTestTicketLinkTemplate
                .Replace("{InstanceHost}/", lastSlashInTmpl, StringComparison.OrdinalIgnoreCase)
                .Replace("{InstanceHost}", lastSlashInTmpl, StringComparison.OrdinalIgnoreCase)
                .Replace("{IncidentId}", $"{gotIncident.IncidentId}", StringComparison.OrdinalIgnoreCase);
            var ret = new TestIntegrationResponse { State = ResponseState.Success, CreatedIncidentUrl = createdIncidentUrl };
            Log.Verbose(() => "Result:\r\n\t" + ret.ToJsonSafe(Formatting.Indented));
            return ret;
        }
        catch (Exception e)
        {
            Log.Error(e, "TestIntegration Failed");
            if (e is OperationCanceledException)
                throw;
            // Same State mapping as TestConnectionSafe, including the untrusted certificate on
            // certificate errors.
            return new TestIntegrationResponse
            {
                State = e is SNowCertificateException ? ResponseState.NoConnection
                    : e is CallerUserNotFoundException ? ResponseState.CallerNotFound
                    : e is AssignmentGroupNotFoundException ? ResponseState.AssignmentGroupNotFound
                    : ResponseState.Failed,
                ErrorMessage = e.Message,
                UntrustedCertificate = (e as SNowCertificateException)?.GetSslCert()
            };
        }
    }
}
