/*
 * Records alarm actions as incident rows through SNowDbContext, keyed by triggered sub-alarm, and
 * deletes all rows of an alarm on request. For each action, SaveAlarmEventsToDb loads the newest
 * row for its sub-alarm. A repeat trigger after a resolve starts a fresh row, and resolve actions
 * with no usable row are skipped or clean up that row. Otherwise it fills target state, impact,
 * urgency and texts and saves at once. A per-call dictionary tracks each sub-alarm's net change so
 * the finished operation reports added, updated and deleted counts. Exceptions other than
 * cancellation are logged and turned into a failed response or, in ForgetAlarmIncidents,
 * swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using MelneRio.Enums;
using MelneRio.ServiceNow.Client.ClientResponses;
using MelneRio.ServiceNow.Client.Db;
using SelvoVio;
using Cyleno.ServiceNow.Client;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace MelneRio.ServiceNow.Client.Impl
{
    internal class AlarmsAggregator
    {
        private readonly IAlarmsManager _alarmsManager;
        private readonly ISettings     _settings;

        public AlarmsAggregator(IAlarmsManager alarmsManager, ISettings settings)
        {
            _alarmsManager = alarmsManager;
            _settings = settings;
        }

        private static readonly ILogger Log = 
            LogProvider.GetLogger(null, "Cyleno.ServiceNow.Client");

        /// <summary>
        /// Actions are handled in list order with a SaveChangesAsync after each, so rows saved
        /// before a later failure stay in the database even though the response then reports
        /// Failed.
        /// </summary>
        public async Task<IVoidResponse> SaveAlarmEventsToDb(IList<IAlarmAction> alarmActions, CancellationToken cancel = default)
        {
            using var logOp = Log.Operation($"{alarmActions.Count} events");
            try
            {
                // ReSharper disable once UsingStatementResourceInitialized
                await using var context = new SNowDbContext();
                // Keyed by TriggeredSubAlarmId and holding only the net effect within this call:
                // Added then Deleted drops the entry and Added then updated stays Added. For
                // example, sub-alarm 7 added and then resolved before it has an incident ID ends
                // up in no count.
                var incidentEntityStates = new Dictionary<long, EntityState>();
                var alarmNameBuilder = new DbInstanceDisplayNameBuilder();
                foreach (var action in alarmActions)
                {
                    var alarm = _alarmsManager.GetAlarm(action.AlarmId);

                    DbSNowIncident incident = null;

                    // Several rows can share a sub-alarm once resolved rows are kept and new ones
                    // created, so the latest by AlarmTriggeredTime is taken.
                    incident = await context.Incidents.Where(i =>
                                i.TriggeredSubAlarmId == action.TriggeredSubAlarmId).OrderByDescending(i => i.AlarmTriggeredTime)
                        .FirstOrDefaultAsync(cancel);


                    Log.Info($"Alarm action: TrSubAlarm[{action.TriggeredSubAlarmId}] Alarm[{action.AlarmId}]" +
                             $" {(AlarmStatus)action.Status} {action.TriggeredTime:s} \"{alarm?.Name??""}\"");

                    Log.Verbose(()=>$"Action: {JsonExtensions.ToJsonSafe(action, Formatting.None)}" +
                                    $"\r\n\tDbIncident: {incident?.ToJsonSafe(Formatting.None)??"N/A"}");

                    // A non-resolve action that finds a resolved row means the alarm fired again;
                    // dropping the reference makes the code below insert a new row instead of
                    // reopening the resolved one.
                    if(action.Status != (int)AlarmStatus.Resolved)
                    {
                        if(incident?.AlarmStatus == AlarmStatus.Resolved)
                        {
                            Log.Info("Found resolved DB record. Creating a new DBIncident record." +
                                     $" Id:{incident.Id} AlarmTriggered:{incident.AlarmTriggeredTime}" +
                                     $" IncidentId:{incident.IncidentId} IncidentUpdated:{incident.IncidentUpdateTime}");
                            incident = null;
                        }
                    }
                    
                    if(action.Status == (int)AlarmStatus.Resolved)
                    {
                        if(incident == null)
                        {
                            // No row exists, so there is nothing to resolve and nothing is written
                            // for this action.
                            Log.Info("Bypass the resolve alarm action without DBIncident record");
                            continue;
                        }
                        else if(incident.IncidentId == null)
                        {
                            // A row without an IncidentId has no incident to resolve, so the row
                            // itself is deleted and saved before moving on.
                            Log.Info("Bypass the alarm action and remove unused DBIncident record without incident ID");
                            context.Incidents.Remove(incident);
                            await context.SaveChangesAsync(cancel);
                            if (incidentEntityStates.TryGetValue(incident.TriggeredSubAlarmId, out var entityState) && entityState == EntityState.Added)
                            {
                                incidentEntityStates.Remove(incident.TriggeredSubAlarmId);
                            } 
                            else incidentEntityStates[incident.TriggeredSubAlarmId] = EntityState.Deleted;
                            continue;
                        }
                    }

                    var status = (AlarmStatus)action.Status;

                    // Captured before the ??= below replaces null, since afterwards the incident
                    // is never null.
                    var isNewDbRecord = incident == null;
                    incident ??= new DbSNowIncident();
                    incident.AlarmId = action.AlarmId;
                    incident.TriggeredSubAlarmId = action.TriggeredSubAlarmId;
                    incident.AlarmTriggeredTime = action.TriggeredTime;
                    incident.AlarmStatus = status;
                    incident.IncidentTargetStatus =
                        status == AlarmStatus.Resolved ? SNowIncidentState.Resolved : SNowIncidentState.New;
                    
                    // Impact and urgency come from the severity settings only for these three
                    // statuses; for other statuses an updated row keeps its earlier values and a
                    // new row keeps the defaults.
                    if(status == AlarmStatus.Warning || status == AlarmStatus.Error || status == AlarmStatus.NotAvailable)
                    {
                        var sevSettings = _settings.GetSeveritySettings(status);
                        incident.IncidentTargetImpact = sevSettings.Impact;
                        incident.IncidentTargetUrgency = sevSettings.Urgency;
                    }

                    var strippedDescription = action.Description.RemoveHtmlTags();
                    incident.Source = action.Source;
                    incident.EntityName = action.EntityName;
                    // A resolve keeps the DisplayName and Description written by the trigger and
                    // fills only the resolve fields.
                    if(status == AlarmStatus.Resolved)
                    {
                        incident.AlarmResolveDescription = strippedDescription;
                        incident.AlarmResolveComment = action.Comment;
                    }
                    else
                    {
                        incident.DisplayName = alarmNameBuilder.Build(action, alarm, strippedDescription);
                        incident.Description = strippedDescription;
                    }

                    
                    if(isNewDbRecord)
                    {
                        Log.Info("Added DBIncident record");
                        await context.Incidents.AddAsync(incident, cancel);
                        incidentEntityStates[incident.TriggeredSubAlarmId] = EntityState.Added;
                    }
                    else
                    {
                        Log.Info("Updated DBIncident record");
                        Log.Verbose(()=>$"New DbIncident: {JsonExtensions.ToJsonSafe(incident, Formatting.None)}");
                        context.Incidents.Update(incident);
                        // Updating a row first added in this same call keeps it marked Added, so
                        // it is counted once as added rather than as updated.
                        if(!incidentEntityStates.TryGetValue(incident.TriggeredSubAlarmId, out var entityState) || entityState != EntityState.Added)
                            incidentEntityStates[incident.TriggeredSubAlarmId] = EntityState.Modified;
                    } 
                    // Saving per action lets the query for a later action on the same sub-alarm
                    // find this row.
                    await context.SaveChangesAsync(cancel);
                }
                logOp.FinishOperationText = $"Added:{incidentEntityStates.Values.Count(c=>c==EntityState.Added)}"+
                                            $" Updated:{incidentEntityStates.Values.Count(c=>c==EntityState.Modified)}"+
                                            $" Deleted:{incidentEntityStates.Values.Count(c=>c==EntityState.Deleted)}";
                
                return new VoidResponse{State = ResponseState.Success};
            }
            catch (Exception ex)
            {
                Log.Error(ex, "SaveAlarmEventsToDb failed");
                // Cancellation propagates to the caller; every other exception becomes a Failed
                // response carrying the message.
                if (ex is OperationCanceledException)
                    throw;
                return new VoidResponse {State = ResponseState.Failed, ErrorMessage = ex.Message};
            }
        }

        /// <summary>
        /// Deletes every row with this AlarmId whatever its status; a failure other than
        /// cancellation is only logged, so the caller cannot tell it happened.
        /// </summary>
        public async Task ForgetAlarmIncidents(long alarmId, CancellationToken cancel = default)
        {
            using var logOp = Log.Operation($"AlarmId: {alarmId}", operation: "ForgetAlarmIncidents");
            try
            {
                // ReSharper disable once UsingStatementResourceInitialized
                await using var context = new SNowDbContext();
                var incidents = await context.Incidents.Where(i => i.AlarmId == alarmId).ToListAsync(cancel);
                context.RemoveRange(incidents);
                await context.SaveChangesAsync(cancel);
                logOp.FinishOperationText = $"Removed {incidents.Count} incident records from DB";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "ForgetAlarmIncidents failed");
                if (ex is OperationCanceledException)
                    throw;
            }
        }
    }
}
