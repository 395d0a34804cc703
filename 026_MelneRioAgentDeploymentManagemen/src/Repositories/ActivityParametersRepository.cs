/*
 * Persists activity parameters as serialized records so activities can be queued and started
 * later. Add encodes them with the current serializer and records the serializer type and
 * priority. GetNext decodes the store's next record with the serializer named in it, and which
 * record counts as next is left to the store. Remove deletes an activity's record.
 */
using System;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Deployment.Management.Serialization;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Management.Repositories
{
    /// <inheritdoc />
    internal class ActivityParametersRepository : IActivityParameterRepository
    {
        private readonly IDeploymentActivityParametersStore _store;
        private readonly ILogger<ActivityParametersRepository> _logger;
        private readonly ISerializerProvider _serializerProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityParametersRepository"/> class.
        /// </summary>
        /// <param name="store"><see cref="IDeploymentActivityParametersStore"/></param>
        /// <param name="serializerProvider"><see cref="ISerializerProvider"/></param>
        /// <param name="logger"><see cref="ILogger{TCategoryName}"/></param>
        public ActivityParametersRepository(IDeploymentActivityParametersStore store, ISerializerProvider serializerProvider, ILogger<ActivityParametersRepository> logger)
        {
            _store = store;
            _logger = logger;
            _serializerProvider = serializerProvider;
        }

        /// <inheritdoc />
        public void Add(IActivityParameters parameters)
        {
            // The log entry is written before the type check, so rejected parameters appear in it
            // too.
            _logger.LogInformation("Adding a new activity parameters for activity {ActivityId}", parameters.ActivityGuid);

            // Only TordeToActivityParameters are accepted, because the priority comes from that
            // type. Any other type throws NotSupportedException with its full type name.
            var tordeToActivityParameters = parameters as TordeToActivityParameters ??
                                         throw new NotSupportedException(parameters.GetType().FullName);

            // The whole parameters object is serialized, not only the cast. The serializer type is
            // saved with it so that records stay readable after the current serializer changes.
            _store.Add(new DeploymentActivityParametersModel
                       {
                           ActivityId = parameters.ActivityGuid,
                           SerializedParameters = _serializerProvider.Current.Serialize(parameters),
                           Serializer = _serializerProvider.Current.Type,
                           Priority = tordeToActivityParameters.Priority,
                       });
        }

        /// <inheritdoc />
        public IActivityParameters GetNext()
        {
            var model = _store.GetNext();
            // A missing record, or one without a payload, yields null rather than an exception.
            if (model != null && model.SerializedParameters != null)
            {
                _logger.LogInformation("Next activity to start: {ActivityId} (activity sequence number {ActivityNumber})", model.ActivityId, model.SequenceNumber);
                return _serializerProvider.Get(model.Serializer).DeserializeParameters(model.SerializedParameters);
            }

            return null;
        }

        /// <inheritdoc />
        public void Remove(Guid activityGuid)
        {
            _store.Remove(activityGuid);
        }
    }
}
