/*
 * Loads job sessions, restore sessions and proxy pools from the REST endpoint and pulls each one's
 * child records (processed objects, log items, proxies, restore events) page by page into their
 * collections through SyncGenericArrayPaged. Overloads taking raw JSON parse the model and hand it
 * to the overload taking the parsed model, and the synced variants also lower the shared
 * minEndTime field. Child callbacks return a (bool, item) tuple to the pager, and any failed paged
 * sync throws. UpdateCollection writes organization sync states first and then applies at most one
 * pending event.
 */
using System.Net;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Collector.Abstractions;
using MelneRio.Collector.Abstractions.Models;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Configuration;
using MelneRio.Collector.Vbm.EventManagement;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Models.Reports;
using MelneRio.Collector.Vbm.Models.Server;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Enums;
using MelneRio.Enums.Exceptions;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Attributes;
using Cyleno.StructuredLogging.Extension;
using LogEventExtensions = Cyleno.StructuredLogging.Extension.LogEventExtensions;

namespace MelneRio.Collector.Vbm.Rest;

internal partial class VbmLoader : VbmLoaderBase
{
  /// <summary>
  /// Returns null when the payload's job is in neither jobs nor copyJobs, or when the session
  /// lookup answers 404. Otherwise the session is fetched, parsed and loaded, and returned only if
  /// the loader's flag is true.
  /// </summary>
  private async Task<VbmJobSession?> LoadJobSession(DbEvent @event)
  {
    try
    {
      var rawSrc = JToken.Parse(@event.Payload);
      // A payload that is not an object or has no jobId makes the parse throw here, and only
      // NotFound REST errors are caught below.
      var jobId = Guid.Parse((string) ((JObject) rawSrc)["jobId"]!);
      if (!this.jobs.ContainsKey(jobId) && !this.copyJobs.ContainsKey(jobId))
        return null;

      // The session id is read only after the job check, so events for untracked jobs make no API
      // call.
      var sessionId = Guid.Parse((string) ((JObject) rawSrc)["sessionId"]!);
      var rawSession = await this.RawRequest(this.endpoint, $"JobSessions/{sessionId}", cancel);
      var session = VbmJobSession.Parse(this.ApiVersion, rawSession);
      return (await LoadJobSession(session)).Item1 ? session : null;
    }
    catch (RestException ex) when (ex.HttpStatusCode == HttpStatusCode.NotFound)
    {
      // Other REST status codes propagate to the caller.
      return null;
    }
  }

  private Task<(bool, VbmJobSession)> LoadSyncedJobSession(JToken rawSession)
  {
    var session = VbmJobSession.Parse(this.ApiVersion, rawSession);
    // minEndTime keeps the earlier of its current value and this session's EndTime, and it is
    // updated before the job filter, so sessions of untracked jobs still move it.
    this.minEndTime = Utils.Min<DateTimeOffset>(this.minEndTime, session.EndTime);

    // Sessions with no JobId or an untracked job return a false flag and skip the child sync.
    if (session.JobId is null || !(this.jobs.ContainsKey(session.JobId.Value) || this.copyJobs.ContainsKey(session.JobId.Value)))
      return Task.FromResult<(bool, VbmJobSession)>((false, session));

    return LoadJobSession(session);
  }

  private async Task<(bool, VbmJobSession)> LoadJobSession(VbmJobSession session)
  {
    // Children are fetched only once the session has an EndTime, and a running session still
    // returns true.
    if (session.EndTime.HasValue)
    {
      var processedObjectsResult = await SyncGenericArrayPaged<VbmJobSessionObject>(endpoint,
        $"JobSessions/{session.Id}/ProcessedObjects",
        recordsPerPage, sessionObjectsCollection, rawSessionObject => Task.FromResult((true,
          VbmJobSessionObject.Parse(ApiVersion, rawSessionObject, session))),
        cancel);

      if (!processedObjectsResult.Ok)
        throw new Exception($"Failed to process job session processed objects (jobSessionId: {session.Id}");

      var logItemResult = await SyncGenericArrayPaged<VbmJobSessionLogItem>(endpoint,
        $"JobSessions/{session.Id}/LogItems",
        recordsPerPage, sessionLogItemsCollection,
        rawLogItem =>
        {
          var logItem = VbmJobSessionLogItem.Parse(this.ApiVersion, rawLogItem, session);

          // Only ProxyInfo and RepoInfo log items get a true flag, and every other type gets
          // false.
          return Task.FromResult(logItem.Type is VbmJobSessionLogItemType.ProxyInfo or VbmJobSessionLogItemType
            .RepoInfo
            ? (true, logItem)
            : (false, logItem));
        }, cancel);

      if (!logItemResult.Ok)
        throw new Exception($"Failed to process job session log items (jobSessionId: {session.Id}");
    }

    return (true, session);
  }

  private async Task<(bool, VbmProxyPool)> LoadProxyPool(JToken poolSrc)
  {
    var proxyPool = VbmProxyPool.Parse(this.ApiVersion, poolSrc);
    var proxyResult = await LoadProxyPool(proxyPool);

    return proxyResult;
  }

  private async Task<(bool, VbmProxyPool)> LoadProxyPool(VbmProxyPool proxyPool)
  {
    var proxyResult = await SyncGenericArrayPaged<VbmProxy>(endpoint,
      $"ProxyPools/{proxyPool.Id}/proxies",
      recordsPerPage, proxyCollection, async proxySrc =>
      {
        var proxy = VbmProxy.ParseV8(proxySrc);
        // Maps each proxy to its owning pool, and every proxy is returned with a false flag.
        proxy2Pool.Add(proxy.Id, proxyPool.Id);
        return (false, proxy);
      }, cancel);

    if (!proxyResult.Ok)
      throw new Exception($"Failed to process proxy pool proxies (proxyPoolId: {proxyPool.Id})");

    return (true, proxyPool);
  }

  /// <summary>
  /// Unlike the overload below, this one leaves minEndTime unchanged.
  /// </summary>
  private Task<(bool, VbmRestoreSession)> LoadRestoreSessionFromSource(JToken rawSession)
  {
    var session = VbmRestoreSession.Parse(this.ApiVersion, rawSession);

    return LoadRestoreSession(session);
  }

  private Task<(bool, VbmRestoreSession)> LoadRestoreSession(JToken rawSession)
  {
    var session = VbmRestoreSession.Parse(this.ApiVersion, rawSession);
    this.minEndTime = Utils.Min<DateTimeOffset>(this.minEndTime, session.EndTime);

    return LoadRestoreSession(session);
  }

  private async Task<(bool, VbmRestoreSession)> LoadRestoreSession(VbmRestoreSession session)
  {
    var eventResult = await SyncGenericArrayPaged<VbmRestoreSessionEvent>(endpoint,
      $"RestoreSessions/{session.Id}/Events", recordsPerPage, eventsCollection,
      rawSessionEvent =>
      {
        var ev = VbmRestoreSessionEvent.Parse(this.ApiVersion, rawSessionEvent, session);

        return Task.FromResult<(bool, VbmRestoreSessionEvent)>((true, ev));
      }, cancel);

    if (!eventResult.Ok)
      throw new Exception($"Failed to process restore session events (sessionId: {session.Id})");

    return (true, session)!;
  }

  /// <summary>
  /// Resets SiteSyncState to None for every organization of the host through the supplied context.
  /// </summary>
  private async Task ResetOrganizationsSyncState(
    OrganizationManager organizationManager,
    Guid hostId,
    CollectorDbContext dbContext,
    CancellationToken cancel)
  {
    await organizationManager.UpdateByHostId(hostId,
      o => { o.SiteSyncState = DbOrganization.SyncState.None; },
      dbContext, cancel);
  }

  private async Task UpdateOrganizations(
    CancellationToken cancel,
    IReadOnlyDictionary<Guid, VbmOrganization> organizations,
    IVbmCollectionStateful collection)
  {
    // queued starts true and turns false after any request fails, yet a request is still sent for
    // each organization. For example, results true, false, true leave it false, so cleanup is
    // skipped. An empty dictionary leaves it true.
    var queued = true;
    foreach (var organization in organizations.Values)
    {
      var q = queued;
      var res = await SendSyncAllSitesRequest(organization.Id);
      queued = q && res;
    }

    if (queued)
    {
      await collection.DeleteOutdatedRecords(cancel);

      await collection.UpdatePropertiesAsync(cancel, null, null, null, true, null);
    }
  }

  private async Task UpdateCollection(
    OrganizationManager organizationManager,
    CancellationToken cancel,
    IVbmCollectionStateful collection,
    VbmLoader loader,
    EventManager eventManager, Endpoint endpoint,
    IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates)
  {
    // The pending event is read before the organization states are written.
    var @event = await eventManager.GetPendingEvent(cancel);

    foreach (var orgState in organizationSyncStates)
    {
      // Each state is kept in memory in States and also stored as SiteSyncState, without a
      // caller's dbContext.
      organizationManager.States[orgState.Key] = orgState.Value;
      await organizationManager.UpdateById(orgState.Key,
        o => { o.SiteSyncState = orgState.Value.SyncState; },
        dbContext: null, cancel);
    }

    // With an event, the site is applied and notified only if one results. Without an event, only
    // the collection properties are refreshed.
    if (@event is not null)
    {
      VbmLoaderBase.LogSyncSite.For(loader.logger).EventReceived();

      var site = await ApplyPendingEvent(@event);

      if (site is not null)
      {
        VbmLoaderBase.LogSyncSite.For(loader.logger).SiteLoadSyncFinished(site.Id, collection.LastModifiedItem);
        await this.NotifySiteLoadSyncFinished(site, cancel);
      }
    }
    else
    {
      await collection.UpdatePropertiesAsync(cancel, null, null, null, true, null);
    }
  }

  private async Task<VbmSite?> ApplyPendingEvent(DbEvent @event)
  {
    var ev = JToken.Parse(@event.Payload);
    // A missing organizationId yields a null string, which Guid.Parse rejects by throwing.
    var organizationId = Guid.Parse((string) ev["organizationId"]!);
    return await ApplySyncEvent(@event, organizationId);
  }
}
