/*
 * The stages a post can report: placed, processing or completed.
 */
namespace Cyleno.DM.Requester.Server;

    internal enum PostStatus
    {
        Placed,
        Processing,
        Completed
    }
