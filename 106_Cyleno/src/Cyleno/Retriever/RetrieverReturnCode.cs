/*
 * Result codes for a retriever run: zero means success and one means failure.
 */
namespace Cyleno.Retriever;

public enum RetrieverReturnCode
{
    Ok = 0,

    Failed = 1
}
