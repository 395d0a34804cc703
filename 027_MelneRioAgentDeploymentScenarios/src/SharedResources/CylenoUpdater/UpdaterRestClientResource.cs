/*
 * Wraps an updater client as a shared resource so the resource pool can hand it out and identify
 * its type by ResourceTypeKey.
 */
using Newtonsoft.Json;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Deployment.Updater;
using System;

#nullable enable

namespace MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater
{
    [Serializable]
    public class UpdaterRestClientResource : ISharedResource
    {
        public const string ResourceTypeKey = "UpdaterRestClientResource";
        public string TypeKey => ResourceTypeKey;

        /// <summary>
        /// Excluded from JSON, so an instance built by the parameterless constructor has a null
        /// Client. The factory's Restore builds a new client instead of using this one.
        /// </summary>
        [JsonIgnore]
        public ICylenoUpdaterClient Client { get; }

        [JsonConstructor]
        public UpdaterRestClientResource()
        {
        }

        public UpdaterRestClientResource(ICylenoUpdaterClient client)
        {
            Client = client;
        }
    }
}
