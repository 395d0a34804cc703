/*
 * Restricted item kinds; Report is 0 and so the default.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    public enum RestrictionObjectType
    {
        Report = 0,
        Template = 1,
        Dashboard = 2
    }
}
