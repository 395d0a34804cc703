/*
 * Keeps signature matches and log analysis results in package storage, each wrapped in a DbItem
 * keyed by agent id and job id. Matches are added one at a time and read back through
 * GetAllPatternMatches, which deletes what it reads, or through the storage's take methods.
 * Analysis results are looked up by agent and request job. Items last modified more than seven
 * days ago are purged when the state is created and before each new analysis result is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.LogAnalyzer.Core;
using MelneRio.Agent.LogAnalyzer.Db;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.States
{
    public class AnalyzerState
    {
        private static readonly ILogger Log = LogAnalyzerLogProvider.GetLogger();

        private PackageStorageAdapter PackageStorage { get; }

        public AnalyzerState(PackageStorageAdapter packageStorage)
        {
            PackageStorage = packageStorage;

            ClearStateOldData();
        }

        /// <summary>
        /// A null sequence is ignored, and each match is logged before it is stored.
        /// </summary>
        public void AddFoundPatternMatches(IEnumerable<SignatureMatch> patternMatches)
        {
            if (patternMatches == null)
                return;

            foreach (var patternMatch in patternMatches)
            {
                Log.LogInformation($"On agent [{patternMatch.AgentId}] found: {patternMatch}");

                var dbItem = new PackageStorageAdapter.DbItem<AgentId, Guid, SignatureMatch>(patternMatch.AgentId, patternMatch.JobId, patternMatch);
                PackageStorage.InsertObjectWithIndex(dbItem);
            }
        }

        public bool HavePatternMatches()
        {
            // The predicate that is always true makes this a check for whether any match is
            // stored.
            return PackageStorage.FindObject<PackageStorageAdapter.DbItem<AgentId, Guid, SignatureMatch>>(item => true) != null;
        }

        public IEnumerable<SignatureMatch> GetAllPatternMatches()
        {
            return PackageStorage.ProcessCollection<PackageStorageAdapter.DbItem<AgentId, Guid, SignatureMatch>, IEnumerable<SignatureMatch>>(col =>
            {
                // Reads all items into a list first, then deletes each one by Id, so the returned
                // matches come from that list.
                var dbmatches = col.FindAll().ToList();
                dbmatches.ForEach(item => col.DeleteMany(dbItem => dbItem.Id == item.Id));

                // Items with a null Value are deleted but left out of the result.
                return dbmatches.Select(item => item.Value).Where(match => match != null);
            });
        }

        public IEnumerable<SignatureMatch> TakePatternMatches()
        {
            var dbmatches = PackageStorage.TakeObjects<PackageStorageAdapter.DbItem<AgentId, Guid, SignatureMatch>>(item => true);
            return dbmatches.Select(item => item.Value);
        }

        public bool TrySendPatternMatches(Func<IEnumerable<SignatureMatch>, bool> trySendFunc)
        {
            return PackageStorage.TryTakeObjects<PackageStorageAdapter.DbItem<AgentId, Guid, SignatureMatch>>(dbmatches =>
            {
                var matches = dbmatches.Select(item => item.Value);
                return trySendFunc(matches);
            });
        }

        public void AddNewAnalysisResult(LogsAnalysisResult result)
        {
            if (result == null)
                return;

            ClearStateOldData();

            var dbItem = new PackageStorageAdapter.DbItem<AgentId, Guid, LogsAnalysisResult>(result.LogsAgentId,result.RequestJobId, result);
            PackageStorage.InsertObjectWithIndex(dbItem);
        }

        public LogsAnalysisResult FindAnalysisResult(AgentId agentId, Guid requestJobId)
        {
            // Returns null when no stored result matches both keys.
            var dbItem = PackageStorage.FindObject<PackageStorageAdapter.DbItem<AgentId, Guid, LogsAnalysisResult>>(item => item.Key1 == agentId && item.Key2 == requestJobId);
            return dbItem?.Value;
        }

        private void ClearStateOldData()
        {
            // An item modified eight days ago is deleted, and one modified six days ago is kept.
            var minDate = DateTimeOffset.Now.AddDays(-7);
            Log.Suppress(() => PackageStorage.DeleteObjects<PackageStorageAdapter.DbItem<AgentId, Guid, SignatureMatch>>(item => item.ModifiedTime < minDate));
            Log.Suppress(() => PackageStorage.DeleteObjects<PackageStorageAdapter.DbItem<AgentId, Guid, LogsAnalysisResult>>(item => item.ModifiedTime < minDate));
        }
    }
}
