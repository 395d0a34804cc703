/*
 * Immutable name and key pair for the root object of a retrieval.
 */
namespace Cyleno.Retriever.vCloud.Infos;

public class RootObjectInfo
{
    public string Name { get; }

    public string Key { get; }

    public RootObjectInfo(string name, string key)
    {
        Key = key;
        Name = name;
    }
}
