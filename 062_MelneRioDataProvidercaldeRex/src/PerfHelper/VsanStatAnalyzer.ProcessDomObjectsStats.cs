/*
 * Folds one host's DOM statistics query result into the DOM stats container. Each entry in the
 * owners block updates the stats object keyed by its name, and the compmgr block updates one extra
 * entry. Each block is paired with its own interval value.
 */
using System;
using System.Dynamic;
using System.Runtime.Serialization.Json;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
   public partial class VsanStatAnalyzer
   {
      void processDomObjectsStats(HostSystem i_Host, dynamic i_JsonQueryResult, DateTime i_CurrentUtcTime)
      {
         using (var upd = new DictionaryUpdater<DomObjectStats>(m_DomOwnerStats, i_Host))
         {
            var owners = i_JsonQueryResult["dom.owners.stats"];
            double? ownersStatsInterval = i_JsonQueryResult["dom.owners.stats-taken"];
            // Both the interval and the owners block must be non-null. Otherwise no owner entry is
            // touched and only a warning is logged.
            if (ownersStatsInterval != null && owners != null)
            {
               foreach (var o in owners)
               {
                  string uuid = o.Name;
                  // The factory passes the uuid as both identifying arguments of a new
                  // DomObjectStats.
                  var domStats = DictUpdaterBase.dictEnsureValueExists(upd.Container, uuid, () => new DomObjectStats(i_Host, uuid, uuid));
                  domStats.Update(i_CurrentUtcTime, ownersStatsInterval.Value, o.Value);
               }
            }
            else
            {
               // problem!
               Log.Instance.Warning($"No DOM owners stats. Host - {i_Host.Name} ({i_Host.Value})");
            }
            // Unlike the owners block, a missing compmgr block or interval is skipped silently,
            // with no warning.
            dynamic compMgrStats = i_JsonQueryResult["dom.compmgr.stats"];
            double? compMgrStatsInterval = i_JsonQueryResult["dom.compmgr.stats-taken"];
            if (compMgrStatsInterval != null && compMgrStats != null)
            {
               // compmgr-stats are singular - we use a "fake" UUID:
               string uuid = "hostsystem:compmgr";
               var domStats = DictUpdaterBase.dictEnsureValueExists(upd.Container, uuid, () => new DomObjectStats(i_Host, uuid, uuid));
               domStats.Update(i_CurrentUtcTime, compMgrStatsInterval.Value, compMgrStats);
            }
         }
      }
   }
}
