/*
 * Collects the tags for one container and writes the resulting caches back to the database.
 * RetrieveTagsData seeds the static TagsManager with the saved PSC maps and installs the tags
 * returned by the data retriever, using an empty cache when none come back. It can then re-collect
 * through RetrieveTagsDataViaPowerCli, which replaces the host's tag cache and the additional
 * data's objects and links. Because TagsManager holds state per host, the final save writes
 * whatever the earlier steps left there, and only when the flag allows it.
 */
using System;
using System.Text;
using System.Threading;
using DBCommon;
using DBPrivate;
using DBReporter;
using DBReporter.DBClasses;
using Microsoft.Data.SqlClient;
using DataSets;
using VISoap;
using VISoap.PSHelper;
using Utilities;
using Cyleno.Reporter.Shared;
using Cyleno.Retriever.Partitioning;
using Cyleno.Retriever.Utils;
using static SchedulingService.ServiceShared;
using Cyleno.Visoap;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
    class ETTags
    {
        private ETProgress m_Progress;
        private LogHelper m_LogHelper;

        public ETTags(ETProgress etProgress, LogHelper logHelper)
        {
            if (etProgress == null)
                throw new ArgumentNullException("ETTags -> etProgress");
            if (logHelper == null)
                throw new ArgumentNullException("ETTags -> logHelper");

            m_Progress = etProgress;
            m_LogHelper = logHelper;
        }

        public void RetrieveTagsData(EvteToContainer cont, ETDataRetriever etRetriever,
                ETDatabase.EvteToAdditionalData additionalData, ETDatabase.EvteToConfig vmwCfg)
        {
            // Loads the PSC maps saved by an earlier run into TagsManager before anything is
            // retrieved, so the save at the end writes back those maps plus any changes made
            // during this run.
            var cache = DBReporter.DBClasses.DBProviderTagsCache.LoadTagsPscCache();
            TagsManager.SetPscJson(cache.PscByVc, cache.PscByName);
            // Decides whether the caches are written back. It is cleared by a failed VC retrieval,
            // but a PowerCli run below overwrites it either way.
            var needUpdateTagsPscCache = true;
            var isPowerCli = Visoap.TagsLayer.IsPowerCli(etRetriever.SoapConnection);
            var tagsCache = etRetriever.RetrieveTagsData(cont, additionalData, vmwCfg);
            // Installs an empty cache so TagsManager always has an entry for the host. A non-VC
            // host that returned nothing still gets an empty cache saved. A VC without PowerCli
            // counts as a failed session, and nothing is saved, so the previously stored caches
            // stay.
            if (tagsCache == null)
            {
                tagsCache = new StringKeyLowCaseDictionary<VISoap.TagsRetriever.Full_ID>();
                if (etRetriever.SoapConnection.IsVC && !isPowerCli)
                {
                    m_Progress.SetSessionStatus(SessionStatus.seFailed);
                    needUpdateTagsPscCache = false;
                }
            }
            TagsManager.SetTagsCache(cont.Host, tagsCache);

            // Returns true on success or when PowerCLI collecting is switched off, and false when
            // collection failed but was turned into a warning.
            if (isPowerCli)
            {
                needUpdateTagsPscCache = RetrieveTagsDataViaPowerCli(cont, additionalData, vmwCfg);
            }

            // Saves three things: the tag cache and the assignment cache for this host, and the
            // PSC maps, which apply to all hosts.
            if (needUpdateTagsPscCache)
            {
                var tagsCacheJson = TagsManager.GetTagsCacheJson(cont.Host);
                DBProviderTagsCache.SaveTagsCache(cont.Host, tagsCacheJson);

                var tagsAssignmentsCacheJson = TagsManager.GetTagAssignmentCacheJson(cont.Host);
                DBProviderTagsCache.SaveTagAssignmentCache(cont.Host, tagsAssignmentsCacheJson);

                var pscByVcCacheJSON = TagsManager.GetPscByVcJson();
                var pscByNameCacheJSON = TagsManager.GetPscByNameJson();
                DBProviderTagsCache.SaveTagsPscCache(pscByVcCacheJSON, pscByNameCacheJSON);
            }
        }

        /// <summary>
        /// Returns true when collection succeeded or when neither registry setting selects
        /// PowerCLI. Returns false when it failed with only a warning. Rethrows cancellation and
        /// SQL errors, and also throws when tag sync plus the job-fail setting are both on.
        /// </summary>
        private bool RetrieveTagsDataViaPowerCli(EvteToContainer cont, ETDatabase.EvteToAdditionalData additionalData, ETDatabase.EvteToConfig vmwCfg)
        {
            if (ReporterRegistrySettings.TagsCollectingMethod == ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI
                || ReporterRegistrySettings.TagsCollectingMethod65 == ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI)
            {
                try
                {
                    // The PSHelper is disposed when the block ends, on both the success and the
                    // failure path.
                    using (var psHelper = new PSHelper(cont.Host, cont.User, cont.Password, cont.Port))
                    {
                        // A null SOAP connection makes the TagsLayer read everything through the
                        // PSHelper.
                        var tagsRetriever = new TagsRetriever(null, psHelper);
                        var tagsCache = tagsRetriever.RetrieveTagsData(vmwCfg);
                        TagsManager.SetTagsCache(cont.Host, tagsCache);
                        additionalData.Objects = tagsRetriever.Objects;
                        additionalData.Links = tagsRetriever.Links;
                        return true;
                    }
                }
                catch (Exception e)
                {
                    BaseLog.WriteError(e);
                    // Cancel, timeout, service stop exception - abort current task
                    if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
                        throw;

                    // An AggregateException is flattened one level: the message chain of each
                    // inner exception goes on its own line.
                    var errors = new StringBuilder();
                    if (e is AggregateException)
                    {
                        foreach(var inner in ((AggregateException)e).InnerExceptions)
                        {
                            errors.AppendLine(JobExecutor.GetInnerMessages(inner));
                        }
                    } 
                    else
                    {
                        errors.AppendLine(JobExecutor.GetInnerMessages(e));
                    }
                    string failReason = $"Failed to collect EvteTo caldeRex tags ({errors})";                    
                    var bvSyncEnabled = ServiceShared.DBService.GetBVTagsSyncEnabled();
                    BaseLog.WriteInfo($"bvSyncEnabled: {bvSyncEnabled};");
                    //fail task while some error in Reteiving Tags if Regedit setting exists and the value = 1
                    if (bvSyncEnabled && ReporterRegistrySettings.TagsJobFail)
                    {
                        BaseLog.WriteInfo("Stop collection due to tag collection error.");
                        m_Progress.SetSessionStatus(SessionStatus.seFailed);
                        // The session is marked failed first, then the joined messages are thrown
                        // as a plain Exception that ends the task.
                        throw new Exception(errors.ToString());
                    }

                    // Otherwise the task goes on with a warning and returns false, so the caller
                    // skips saving the caches.
                    m_Progress.IncrementTaskProgressWarning(failReason);
                }
            }
            else
            {
                // Disabled collection counts as success, so the caches from the first retrieval
                // are still saved.
                BaseLog.WriteInfo("PowerCLI tags collecting disabled.");
                return true;
            }
            return false;
        }
    }
}
