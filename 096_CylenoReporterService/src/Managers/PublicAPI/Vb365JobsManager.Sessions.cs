namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class Vb365JobsManager
{
    /// <summary>
    /// The length of a job's newest session in seconds, computed on the client from the session's times, which
    /// the query reads (no provider translates a difference of two dates). No session gives null, a session
    /// without an end 0.
    /// </summary>
    private static int? SessionDurationSeconds(DateTime? creationTime, DateTime? endTime) =>
        creationTime == null && endTime == null ? null : (int)(endTime - creationTime).GetValueOrDefault().TotalSeconds;
}
