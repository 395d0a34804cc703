/*
 * Defines conversion to and from byte arrays for activity parameters, task shared stores, shared
 * resource parameters, shared resources and release policy lists. Each type has a Serialize
 * overload and a Deserialize method of its own. Type reports which SerializerType an
 * implementation represents.
 */
using System.Collections.Generic;
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Management.Serialization;

public interface ISerializer
{
    SerializerType Type { get; }

    byte[] Serialize(IActivityParameters parameters);
    byte[] Serialize(ITaskSharedStore     store);

    /// <summary>
    /// The Deserialize methods carry distinct names because they differ only in return type, which
    /// C# cannot overload on.
    /// </summary>
    IActivityParameters DeserializeParameters(byte[] serializedParameters);
    ITaskSharedStore     DeserializeStore(byte[]     serializedStore);

    byte[] Serialize(ISharedResourceParameters data);
    ISharedResourceParameters DeserializeSharedResourceParameters(byte[] data);

    byte[] Serialize(ISharedResource data);
    ISharedResource DeserializeSharedResource(byte[] data);

    byte[] Serialize(List<IReleasePolicy> data);
    List<IReleasePolicy> DeserializeReleasePolicies(byte[] data);
}
