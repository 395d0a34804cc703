/*
 * Packages one retrieval's result: the root object plus the objects and links that a DataCreator
 * returns, each read once when the constructor runs.
 */
namespace Cyleno.Retriever.vCloud.Infos;

using DataSets;

public class RetrieveResultInfo
{
    public RootObjectInfo RootObjectInfo { get; }

    public List<DBObject> Objects { get; }

    public IDictionary<string, List<ObjectPropertyRow>> Links { get; }

    public RetrieveResultInfo(RootObjectInfo rootObjectInfo, DataCreator dataCreator)
    {
        RootObjectInfo = rootObjectInfo;
        Objects = dataCreator.GetObjects();
        Links = dataCreator.GetAllLinks();
    }
}
