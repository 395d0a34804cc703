/*
 * Builds a page of triggered-alarm history rows, each with its location and any available
 * remediations attached. The method first reads the latest history rows and sends their alarm ids
 * and sources to the monitor accessor, which returns remedies. Those remedies go into a temporary
 * table created from the same database context, so the main query can join to them in the
 * database. The main query then filters and flattens the history rows, group-joins them to that
 * table, and hands the result to the sort, filter and paging step.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.TmpTables;
using Cyleno.Reporter.Shared.Dtos.Accessor;
using Cyleno.Reporter.Shared.Filtering.Extensions;
using Cyleno.Reporter.Shared.Infos.Alarms;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers
{
   /// <summary>
   /// Manager for monitored alarms data requests
   /// </summary>
   public class AlarmInternalManager : IAlarmInternalManager
   {
      /// <summary>
      /// Used only to fetch available remedies; stored as given, with no null check.
      /// </summary>
      private readonly IMonitorAccessor monitorAccessor;

      /// <summary>
      /// Constructor for AlarmInternalManager class
      /// </summary>
      public AlarmInternalManager(IMonitorAccessor monitorAccessor)
      {
         // The injected accessor is kept for the lifetime of this manager.
         this.monitorAccessor = monitorAccessor;
      }

      /// <summary>
      /// Provides alarms history and spots last triggered alarms
      /// </summary>
      public async Task<IPage<TriggeredAlarmHistoryInfo, object>> GetTriggeredAlarmsHistoryAsync(bool onlyLatest, SortAndFindQuery query, CancellationToken cancellationToken)
      {
         // A fresh context is created on each call and disposed when the method ends. The
         // temporary table below is obtained from it, so both must stay alive until the paged
         // query has run.
         await using var internalCtx = new ReporterDbContext();

         // Remedies are requested only for rows flagged IsLatest, whatever onlyLatest says. When
         // onlyLatest is false, older rows get remediations only if their TriggeredSubAlarmId
         // matches a returned remedy.
         var requestItems = await internalCtx.TriggeredAlarmHistoryEntities
                                      .AsNoTracking()
                                      .Where(h => h.IsLatest)
                                      .Select(h => new AvailableRemedyRequestItemDto
                                      {
                                          TriggeredAlarmId = h.TriggeredAlarmId,
                                          Source = h.Source,
                                      })
                                      .ToArrayAsync(cancellationToken: cancellationToken);

         // The running index becomes the row key, so the key stays unique even when two remedies
         // share a sub-alarm id. For example, three returned remedies get Ids 0, 1 and 2. The
         // remedy's TriggeredAlarmId is stored as TriggeredSubAlarmId, which is the key the group
         // join matches on. Every entry gets mode 1.
         var remedyEntries = (await this.monitorAccessor.GetAvailableAlarmRemediesBySubAlarmId(new AvailableRemedyRequestDto { Items = requestItems }))
                                 .Select((remedy, idx) => new RemediationModel
                                 {
                                     Id = idx,
                                     TriggeredSubAlarmId = remedy.TriggeredAlarmId,
                                     RemediationDescription = remedy.Description,
                                     RemediationMode = 1
                                 });
         // The temporary table is keyed on Id. Its using scope ends after the awaited query below,
         // so the table exists while that query executes.
         using var tmpTableContext = internalCtx.GetTmpTableContext<RemediationModel>(nameof(RemediationModel.Id));
         // This must run before the main query, because the group join reads the table's rows.
         await tmpTableContext.CreateTable(remedyEntries, cancellationToken: cancellationToken);
         // This is a queryable handle on the populated table, used as the inner side of the group
         // join.
         var tmpTable = tmpTableContext.Table();

         // The condition keeps every row when onlyLatest is false, and only latest rows when it is
         // true. Location fields come from the repository's city first, then the backup server's
         // city, otherwise null. For example, a row with no repository location but a backup
         // server location takes its region, city and coordinates from the backup server. A null
         // or empty Source falls back to AlarmName. The group join gives each row every matching
         // remediation, or an empty list if none match, so no history row is dropped. Sorting,
         // filtering and paging are applied from query when the page is built.
         return await internalCtx.TriggeredAlarmHistoryEntities.AsNoTracking().AsSplitQuery()
                          .Where(tah => tah.IsLatest || !onlyLatest)
                          .Include(tah => tah.RepositoryBase).ThenInclude(rb => rb.RepositoryLocation).ThenInclude(rl => rl.City)
                          .Include(tah => tah.BackupServer).ThenInclude(bs => bs.BackupServerLocation).ThenInclude(bsl => bsl.City)
                          .Select(h => new
                           {
                              h.Time,
                              h.Description,
                              h.TriggeredAlarmId,
                              h.TriggeredSubAlarmId,
                              h.AlarmId,
                              h.AlarmName,
                              h.EntityId,
                              h.EntityName,
                              h.BpServerId,
                              EntityType = (AlarmHistoryEntityType)h.EntityType,
                              AlarmType = (AlarmHistoryAlarmType)h.AlarmType,
                              Status = (AlarmHistoryStatus)h.Status,
                              Source = string.IsNullOrEmpty(h.Source) ? h.AlarmName : h.Source,
                              Region = h.RepositoryBase.RepositoryLocation != null ? h.RepositoryBase.RepositoryLocation.City.Region :
                                  h.BackupServer.BackupServerLocation != null ? h.BackupServer.BackupServerLocation.City.Region :
                                  null,
                              Subregion = h.RepositoryBase.RepositoryLocation != null ? h.RepositoryBase.RepositoryLocation.City.Subregion :
                                  h.BackupServer.BackupServerLocation != null ? h.BackupServer.BackupServerLocation.City.Subregion :
                                  null,
                              CityName = h.RepositoryBase.RepositoryLocation != null ? h.RepositoryBase.RepositoryLocation.City.Name :
                                  h.BackupServer.BackupServerLocation != null ? h.BackupServer.BackupServerLocation.City.Name :
                                  null,
                              IsCustomCity = h.RepositoryBase.RepositoryLocation != null ? h.RepositoryBase.RepositoryLocation.City.IsCustom :
                                  h.BackupServer.BackupServerLocation != null ? h.BackupServer.BackupServerLocation.City.IsCustom :
                                  (bool?)null,
                              Latitude = h.RepositoryBase.RepositoryLocation != null ? h.RepositoryBase.RepositoryLocation.City.Latitude :
                                  h.BackupServer.BackupServerLocation != null ? h.BackupServer.BackupServerLocation.City.Latitude :
                                  (double?)null,
                              Longitude = h.RepositoryBase.RepositoryLocation != null ? h.RepositoryBase.RepositoryLocation.City.Longitude :
                                  h.BackupServer.BackupServerLocation != null ? h.BackupServer.BackupServerLocation.City.Longitude :
                                  (double?)null,
                          })
                          .GroupJoin(tmpTable, outerKeySelector => outerKeySelector.TriggeredSubAlarmId, innerKeySelector => innerKeySelector.TriggeredSubAlarmId, (outerElement, innerElements) => new
                           {
                              Outer = outerElement,
                              Inners = innerElements
                          })
                          .Select(a => new TriggeredAlarmHistoryInfo
                          {
                              Time = a.Outer.Time,
                              Status = a.Outer.Status,
                              Description = a.Outer.Description,
                              TriggeredAlarmId = a.Outer.TriggeredAlarmId,
                              TriggeredSubAlarmId = a.Outer.TriggeredSubAlarmId,
                              AlarmId = a.Outer.AlarmId,
                              AlarmName = a.Outer.AlarmName,
                              AlarmType = a.Outer.AlarmType,
                              EntityId = a.Outer.EntityId,
                              EntityName = a.Outer.EntityName,
                              EntityType = a.Outer.EntityType,
                              Source = a.Outer.Source,
                              BpServerId = a.Outer.BpServerId,
                              Region = a.Outer.Region,
                              Subregion = a.Outer.Subregion,
                              CityName = a.Outer.CityName,
                              IsCustomCity = a.Outer.IsCustomCity,
                              Latitude = a.Outer.Latitude,
                              Longitude = a.Outer.Longitude,
                              Remediation = new Remediations()
                              {
                                  Items = a.Inners.Select(remediation => new Remediation
                                  {
                                      Description = remediation.RemediationDescription,
                                      Mode = (RemediationMode)remediation.RemediationMode
                                  })
                              },
                          })
                          .ToPageWithSelectAsync(query, cancellationToken);
      }
   }
}
