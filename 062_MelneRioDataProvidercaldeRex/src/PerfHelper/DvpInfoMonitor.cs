/*
 * On each timer tick, asks every cached host for its DVS configuration target and keeps a map from
 * portgroup reference value to portgroup info. Each host load goes through a DataLoader keyed by
 * the host value and "dvpInfo". A failed load is logged and returns null, so that host is skipped.
 * Find then reads the map without contacting the server.
 */
using System.Collections.Concurrent;
using MelneRio.DataLoader;
using MelneRio.DataProvider.Api;
using Evteto.Calderex.Vim;
using SettingsConst = SelvoVio.MonitorServiceSettings;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class DvpInfoMonitor : MonitorBase
    {
        private readonly ServiceImpl m_Service;
        private readonly Connection m_Connection;
        private readonly DataLoader.DataLoader m_Loader = new();

        private readonly ConcurrentDictionary<string, DistributedVirtualPortgroupInfo> m_Cache = new();

        /// <summary>
        /// The timer itself fires every 60 000 ms; the configured interval is only the TimeSpan
        /// handed to each TryLoad call.
        /// </summary>
        private static readonly int m_UpdateIntervalMs = SettingsConst.VwDvpInfoUpdateIntervalMs.Count;
        private static readonly int m_InfoCheckIntervalMs = 60 * 1000;

        public DvpInfoMonitor( ServiceImpl i_Service, Connection i_Connection )
            : base("DvpInfo", m_InfoCheckIntervalMs, i_Enable: true)
        {
            m_Service = i_Service;
            m_Connection = i_Connection;
        }

        /// <summary>
        /// Returns null when no host has reported this portgroup yet.
        /// </summary>
        public DistributedVirtualPortgroupInfo? Find(string i_DvpMorefValue)
        {
            m_Cache.TryGetValue(i_DvpMorefValue, out var result);
            return result;
        }

        protected override void collectImpl()
        {
            foreach (var entity in m_Service.EntityManager.RoEntityCache)
            {
                // Only HostSystem entries are queried, since the config target query below is made
                // per host.
                if (entity.Type != "HostSystem")
                    continue;

                var result = m_Loader.TryLoad(new DataLoader.DataLoader.PropertyId(entity.Value, string.Empty, "dvpInfo"),
                    new TimeSpan(0, 0, 0, 0, m_UpdateIntervalMs),
                    () =>
                    {
                        try
                        {
                            // Restores the connection first, so that the query runs on a live
                            // session.
                            m_Connection.RestoreIfNecessary();

                            var mor = new ManagedObjectReference { type = entity.Type, Value = entity.Value };
                            return m_Connection.SoapService.QueryDvsConfigTarget(m_Connection.VimSic.dvSwitchManager, mor, null).distributedVirtualPortgroup;
                        }
                        catch (Exception cException)
                        {
                            Log.Instance.Error(cException, "Failed to load DVS config for " + entity.Value);
                            return null;
                        } // end catch
                    });

                if (result == null)
                    continue;
                
                var dvps = (DistributedVirtualPortgroupInfo[]) result;
                foreach (var dvpInfo in dvps)
                {
                    // Later hosts overwrite earlier entries for the same portgroup value, so the
                    // last host that reports a shared portgroup wins; entries are added or
                    // replaced here but not removed.
                    m_Cache.AddOrUpdate(dvpInfo.portgroup.Value, dvpInfo, (_, _) => dvpInfo);
                }
            }
        }
    }
}
