/*
 * Maps a resource type key back to its CLR type. Only the updater client resource key is
 * recognized.
 */
using Cyleno.Deployment.Abstract;
using System;
using MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources
{
    internal class ResourceTypeProvider : IResourceTypeProvider
    {
        public Type GetResourceType(string typeKey)
        {
            Type type;
            if (typeKey == UpdaterRestClientResource.ResourceTypeKey)
            {
                type = typeof(UpdaterRestClientResource);
            }
            else
            {
                // Any other key, including null, throws NotSupportedException.
                throw new NotSupportedException(typeKey);
            }

            return type;
        }
    }
}
