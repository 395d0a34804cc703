/*
 * Turns a DpmBehavior value and an enabled flag into a display label, checking the flag before the
 * behavior.
 */
using VIM = Evteto.Calderex.Vim;

namespace Cyleno.Helpers
{
    public class DPMModeConverter
    {
        public static string GetDPMModeString(VIM.DpmBehavior behavior, bool dpmEnabled)
        {
            if (!dpmEnabled)
                return "Disabled";
            if (behavior == VIM.DpmBehavior.automated)
                return "Automatic";
            if (behavior == VIM.DpmBehavior.manual)
                return "Manual";

            // An enabled flag with any behavior other than automated or manual yields an empty
            // label.
            return string.Empty;
        }
    }
}
