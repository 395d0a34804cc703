/*
 * Collecting states with display titles; numbering starts at 1, so the default value 0 matches no
 * member.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

public enum ECollectingState
{
    [Display(Title = "Not Collected")] NotCollected = 1,
    [Display(Title = "Collecting")] Collecting = 2,
    [Display(Title = "Collected")] Collected = 3,
    [Display(Title = "Failed")] Failed = 4
}
