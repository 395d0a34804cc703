using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading;
using Utilities;
using MelneRio.NetSec;
using MelneRio.NetSec.Wcf;
using Cyleno.Visoap.TagsRetriever.Cis;
using Cyleno.Visoap.TagsRetriever.Sso;
using Cyleno.EvteToViServices;


namespace Cyleno.Visoap.TagsRetriever
{
    internal class Tags
    {
        /// <summary>
        /// Field names must match the JSON property names of the tag detail response for Newtonsoft
        /// to fill them, matched case-insensitively. Unmatched fields stay at their defaults.
        /// </summary>
        public struct TagModel
        {
            public string id;
            public string category_Id;
            public string name;
            public string description;
            public string[] usedBy;
        }

        /// <summary>
        /// Cached list of tag IDs 
        /// </summary>
        private List<string> _tagsCache;

        private Dictionary<string, TagModel> _tagsInfoCache = new Dictionary<string, TagModel>();

        private readonly CisService _cisService;


        /// <summary>
        /// Initializes a new instance of the <see cref="Tags"/> class.
        /// </summary>
        /// <param name="cisService">The cis service.</param>
        /// <exception cref="ArgumentNullException">cisService</exception>
        public Tags(CisService cisService)
        {
            _cisService = cisService ?? throw new ArgumentNullException(nameof(cisService));
        }


        /// <summary>
        /// Lists all tag Ids executing CIS service calls.
        /// </summary>
        public List<string> ListTagIDs()
        {
            List<string> tagIds = null;
            try
            {
                tagIds = _cisService.ListTags().ToList();
            }
            catch (Exception ex)
            {
                BaseLog.WriteError("Failed to list tags", ex);
                // Other failures are logged and swallowed. In that case null is returned and null
                // is cached, so IDsFromCache will retry the listing on its next call.
                if (ex is SqlException or ThreadAbortException or OperationCanceledException)
                    throw;
            }
            // A successful empty list is cached as an empty list, not null, so IDsFromCache will
            // not re-query in that case.
            _tagsCache = tagIds;
            return tagIds;
        }

        /// <summary>
        /// Gets the tag information.
        /// </summary>
        /// <param name="sTagID">The s tag identifier.</param>
        /// <returns>tag info</returns>
        public TagModel GetTagInfo(string sTagID)
        {
            TagModel aTag;
            // Tag details are cached per ID and never refreshed or evicted, so later server
            // changes are not seen by this instance. This dictionary is not thread-safe.
            if (!_tagsInfoCache.TryGetValue(key: sTagID, out aTag))
            {
                // A failed GET throws before anything is added, so nothing is cached for that ID.
                // A response of "null" deserializes to a default TagModel, which is cached.
                aTag = JsonConvert.DeserializeObject<TagModel>(_cisService.GetTagInfo(sTagID));
                _tagsInfoCache.Add(sTagID, aTag);
            }
            return aTag;
        }

        /// <summary>
        /// Get tags IDs from the cache. Executes ListTagId if there are no cached data
        /// </summary>
        public List<string> IDsFromCache()
        {
            // Only a null cache triggers a fresh listing. An earlier successful result is reused,
            // even if it was empty.
            return _tagsCache ?? ListTagIDs();
        }

        /// <summary>
        /// Gets count of items in info cache.
        /// </summary>
        public int CachedItemsCount
        {
            get
            {
                return _tagsInfoCache.Count;
            }
        }
    }
}
