/*
 * Restriction id and type, plus whether scheduling is available under that restriction.
 */
using Cyleno.Reporter.Shared.Enums;
namespace Cyleno.Reporter.Shared.Infos.Common
{
    public class RestrictionsInfo
    {
        public int RestrictionId { get; set; }
        public RestrictionType RestrictionType { get; set; }
        public bool SchedulingAvailable { get; set; }
    }
}
