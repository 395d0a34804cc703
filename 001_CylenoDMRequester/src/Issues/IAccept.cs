/*
 * A single asynchronous Accept operation that takes no arguments and returns no value.
 */
namespace Cyleno.DM.Requester.Issues;

internal interface IAccept
{
    Task Accept();
}
