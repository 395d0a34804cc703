/*
 * Dataset collection states, explicitly numbered 1 to 4, with Unknown at 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView
{
    public enum DatasetCollectingState
    {
        Unknown = 0,
        NotCollected = 1,
        Collecting = 2,
        Collected = 3,
        Failed = 4,
    }
}
