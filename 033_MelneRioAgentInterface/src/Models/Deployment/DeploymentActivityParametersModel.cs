/*
 * Holds one activity's parameters as an opaque byte payload, together with the serializer needed
 * to read it back and its sequence and priority values.
 */
using System;

namespace MelneRio.Agent.Interface.Models.Deployment;

[Serializable]
public class DeploymentActivityParametersModel
{
    public Guid ActivityId { get; set; }
    public int SequenceNumber { get; set; }
    public byte[]? SerializedParameters { get; set; }
    public SerializerType Serializer { get; set; }
    public int Priority { get; set; }

    /// <summary>
    /// Omits the payload and serializer type and logs only identity, order and priority.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(ActivityId)}: {ActivityId}, {nameof(SequenceNumber)}: {SequenceNumber}, {nameof(Priority)}: {Priority}";
    }
}
