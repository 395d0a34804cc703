/*
 * Serializable entry for one resource handler item: a key, a type name, a counter and a task state
 * stored as int, and three byte payloads.
 */
using System;

namespace MelneRio.Agent.Interface.Models.Deployment;

[Serializable]
public class DeploymentResourceHandlerItemModel
{
    public string Key { get; set; }
    public string Type { get; set; }
    public int Counter { get; set; }
    public int TaskState { get; set; }
    /// <summary>
    /// This single serializer type applies to all three byte arrays below.
    /// </summary>
    public SerializerType SerializerType { get; set; }
    public byte[] SerializedResourceParameters { get; set; }
    public byte[] SerializedResource { get; set; }
    public byte[] SerializedReleasePolicies { get; set; }
}
