/*
 * Keeps a cache of alarm definitions keyed by alarm reference and refreshes it lazily. Each
 * FindAlarmInfo call first runs updateAlarmsIfNeeded. Once the update period has passed since the
 * last attempt, that method lists the alarms through the connection's SOAP service and fetches
 * each alarm's info property in one RetrieveProperties call. The cache is rebuilt only when that
 * call returns results. Failures are logged, not thrown, so lookups keep serving the previous set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.DataProvider.Api;
using Vim = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class AlarmManager : IAlarmManager
    {
        private ServiceImpl m_Service;
        private readonly Connection m_Connection;
        /// <summary>
        /// MinValue makes the first lookup load the alarms, because the elapsed time then exceeds
        /// any period.
        /// </summary>
        private DateTime m_LastUpdateTime = DateTime.MinValue;
        private TimeSpan m_UpdatePeriod = new TimeSpan(hours: 1, minutes: 0, seconds: 0);
        private readonly TimeSpan m_MinUpdatePeriod = new TimeSpan(hours: 0, minutes: 1, seconds: 0);

        /// <summary>
        /// Keys are compared with MoRefEqualityComparer, so a reference built fresh from a lookup
        /// argument can match a stored key.
        /// </summary>
        private Dictionary<IMoRef, Vim.AlarmInfo> m_Alarms = new Dictionary<IMoRef, Vim.AlarmInfo>(MoRefEqualityComparer.Instance);

        public AlarmManager(ServiceImpl i_Service, Connection i_Connection)
        {
            m_Service = i_Service;
            m_Connection = i_Connection;
        }

        /// <summary>
        /// Clamps to one minute: a value of 30 gives 60 seconds, and zero or negative values also
        /// become 60 seconds.
        /// </summary>
        public void SetUpdatePeriodSec(int i_Value)
        {
            m_UpdatePeriod = new TimeSpan(hours: 0, minutes: 0, seconds: i_Value);
            if (m_UpdatePeriod < m_MinUpdatePeriod)
            {
                m_UpdatePeriod = m_MinUpdatePeriod;
            }
        }

        public Vim.AlarmInfo FindAlarmInfo(Vim.ManagedObjectReference i_AlarmMoref)
        {
            updateAlarmsIfNeeded();
            Vim.AlarmInfo info;
            // Returns null for an unknown alarm, because TryGetValue leaves info at its default.
            m_Alarms.TryGetValue(VimSoap.MoRef.CreateMoRef(i_AlarmMoref), out info);
            return info;
        }

        private void updateAlarmsIfNeeded()
        {
            if (DateTime.UtcNow - m_LastUpdateTime < m_UpdatePeriod)
            {
                return;
            }

            try
            {
                Log.Instance.Info("Loading alarm morefs...");
                var alarmMorefs = m_Connection.SoapService.GetAlarm(m_Connection.VimSic.alarmManager, null);

                Log.Instance.Info("Loading alarm properties...");
                var alarmInfoPropSpec = new Vim.PropertySpec
                {
                    all = false,
                    type = "Alarm",
                    pathSet = new[] { "info" }
                };

                var filterSpec = new Vim.PropertyFilterSpec();

                var objectSpecs = new List<Vim.ObjectSpec>(alarmMorefs.Length);
                foreach (var moref in alarmMorefs)
                {
                    var objectSpec = new Vim.ObjectSpec { obj = moref };
                    objectSpecs.Add(objectSpec);
                }

                filterSpec.objectSet = objectSpecs.ToArray();
                filterSpec.propSet = new[] { alarmInfoPropSpec };

                var objectContents = m_Connection.SoapService.RetrieveProperties(m_Connection.VimSic.propertyCollector, new[] { filterSpec });
                // A null or empty result leaves the old dictionary in place rather than clearing
                // the cache.
                if (objectContents?.FirstOrDefault() != null)
                {
                    m_Alarms = new Dictionary<IMoRef, Vim.AlarmInfo>(MoRefEqualityComparer.Instance);
                    foreach (var result in objectContents)
                    {
                        // Results that do not have exactly one property, or whose value is not an
                        // AlarmInfo, are skipped.
                        if (result.propSet.Length == 1)
                        {
                            if (result.propSet[0].val is Vim.AlarmInfo info)
                            {
                                m_Alarms[new VimSoap.MoRef(result.obj)] = info;
                            }
                        }
                    }
                }
            }
            catch (Exception toCatch)
            {
                Log.Instance.Error(toCatch, "Failed to update alarm definitions");
            }
            finally
            {
                // Set after a failure too, so a failed load is not retried until a full period has
                // passed.
                m_LastUpdateTime = DateTime.UtcNow;
            }
        }
    }
}
