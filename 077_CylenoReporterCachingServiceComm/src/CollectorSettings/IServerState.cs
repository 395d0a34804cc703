namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
///     Interface containing options for collection VBR server
/// </summary>
public interface IServerState
{
    /// <summary>
    ///     Gets the VBR server id.
    /// </summary>
    long ServerID { get; set; }

    /// <summary>
    /// Gets or sets the current collecting state of server..
    /// </summary>
    EServerCollectingState State { get; set; }
}
