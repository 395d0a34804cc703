/*
 * Reports a message and percent done; the out flag returns a stop request.
 */
namespace Utilities
{
    public delegate void ProgressEventHandler(string message, int percentCompleted, out bool cancel);
}
