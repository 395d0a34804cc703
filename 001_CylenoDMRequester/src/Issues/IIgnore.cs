/*
 * A single asynchronous Ignore operation that takes no arguments and returns no value.
 */
namespace Cyleno.DM.Requester.Issues;

internal interface IIgnore
{
    Task Ignore();
}
