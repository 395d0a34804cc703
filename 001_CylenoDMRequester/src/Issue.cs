namespace Cyleno.DM.Requester;

/// <summary>
/// A problem met while a request runs. The handler answers it with Resolve; the side that raised it
/// waits on Solution before it goes on.
/// </summary>
public abstract class Issue : Block
{
    /// <summary>
    /// Completed by nothing here: issues raised on this side override Solution, and an issue that
    /// came over a channel is answered through Resolve to the side that raised it.
    /// </summary>
    private readonly TaskCompletionSource<Solution> _Solution = new();

    internal Issue()
    {
    }

    public abstract string Message { get; }

    public abstract Task Resolve(Solution solution);

    internal virtual Task<Solution> Solution() => _Solution.Task;
}
