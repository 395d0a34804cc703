namespace Cyleno.Retriever;

/// <summary>
/// Exit code of a retriever run, as the retriever program (106) returns it; 0 means success. 102 keeps its
/// own copy beside its copy of RetrieverConfiguration, since it starts the program and does not reference it.
/// </summary>
public enum RetrieverReturnCode
{
    Ok = 0,

    Failed = 1
}
