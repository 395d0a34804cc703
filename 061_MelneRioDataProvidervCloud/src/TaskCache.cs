/*
 * Caches admin task query records by href so callers can resolve task status without querying
 * vCloud on every lookup. An entry counts as fresh for one hour after it was loaded. A miss or a
 * stale entry triggers a blocking query filtered on that href. After such a query, a sweep that
 * runs at most every 30 minutes drops entries older than an hour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using EvteTo.vCloud.Api.Schema;
using MelneRio.EvteTo.vCloud.Api;

namespace MelneRio.DataProvider.vCloud
{
    public class TaskCache
    {
        Service m_Service;

        Dictionary<string, ItemInfo> m_Cache;

        TimeSpan m_ItemUpdateInterval = new(1, 0, 0);

        TimeSpan m_CleanInterval = new(0, 30, 0);

        DateTime m_LastClearTime;

        class ItemInfo
        {
            DateTime m_LastUpdatedTime;

            public ItemInfo(QueryResultAdminTaskRecordType i_Item)
            {
                this.Update(i_Item);
            }

            public bool IsOutdated(TimeSpan i_Interval)
            {
                return DateTime.UtcNow - m_LastUpdatedTime > i_Interval;
            }

            public void Update(QueryResultAdminTaskRecordType i_Item)
            {
                Value = i_Item;
                m_LastUpdatedTime = DateTime.UtcNow;
            }

            public QueryResultAdminTaskRecordType Value { get; private set; }
        }

        public TaskCache(Service i_Service)
        {
            m_Service = i_Service;
            m_Cache = [];
            m_LastClearTime = DateTime.UtcNow;
        }

        public QueryResultAdminTaskRecordType TryGetTask(string i_Href)
        {
            // Null or empty hrefs return null without touching the cache.
            if (string.IsNullOrEmpty(i_Href))
                return null;

            if (m_Cache.TryGetValue(i_Href, out ItemInfo itemInfo) && !itemInfo.IsOutdated(m_ItemUpdateInterval))
                return itemInfo.Value;

            try
            {
                // Filters the adminTask query to the task whose href matches.
                Query query = new Query().SetFilter("(href==" + i_Href + ")");

                List<QueryResultAdminTaskRecordType> tasks = m_Service.Connection.Client.QueryService.QueryRecordsAsync("adminTask", false, query, CancellationToken.None).GetAwaiter().GetResult().Record.Cast<QueryResultAdminTaskRecordType>().ToList();

                // An empty result is thrown here and caught below, so it is logged like any other
                // query failure.
                if (tasks.Count == 0)
                    throw new Exception("No tasks were loaded");

                if (itemInfo == null)
                {
                    itemInfo = new ItemInfo(tasks[0]);
                    m_Cache[i_Href] = itemInfo;
                }
                else
                    itemInfo.Update(tasks[0]);
            }
            catch (Exception e)
            {
                // On failure an existing entry keeps its old value and timestamp, so that stale
                // value is returned now and the next lookup queries again.
                Log.Instance.Error(e, $"Failed to load task '{i_Href}'");
            }

            clearIfNeeded();

            return itemInfo?.Value;
        }

        private void clearIfNeeded()
        {
            // A call 20 minutes after the last sweep returns here; the first call past 30 minutes
            // sweeps and restarts the interval.
            if (DateTime.UtcNow - m_LastClearTime < m_CleanInterval)
                return;

            m_LastClearTime = DateTime.UtcNow;

            var toRemove = new List<string>();

            foreach (var item in m_Cache)
            {
                if (item.Value.IsOutdated(m_ItemUpdateInterval))
                    toRemove.Add(item.Key);
            }

            foreach (var key in toRemove)
                m_Cache.Remove(key);
        }
    }
}
