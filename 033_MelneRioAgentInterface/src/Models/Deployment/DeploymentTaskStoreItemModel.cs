/*
 * Stored state of a deployment task: its activity, an optional executor, a completion flag, and a
 * shared-store byte blob with the serializer that produced it.
 */
using System;
using Cyleno.Deployment.Implementation.Dto;

namespace MelneRio.Agent.Interface.Models.Deployment;

[Serializable]
public class DeploymentTaskStoreItemModel
{
    public Guid ActivityGuid { get; set; }

    public Guid? StartExecutorGuid { get; set; } = null;

    public bool CompletedTask { get; set; }

    public byte[]? SerializedTaskSharedStore { get; set; }

    public SerializerType Serializer { get; set; }
}
