/*
 * Exposes a debugging flag whose IsDebugging getter returns false; the DEBUG-conditional helper
 * only sets a passed flag to true.
 */
using System.Diagnostics;

namespace Cyleno.Reporter.CachingService.Common.Cyleno.Reporter.Settings
{
    public class DebugChecker
    {
        public static bool IsDebugging
        {
            get { return false; }
        }

        [Conditional("DEBUG")]
        static void TrySetDebugFlag(ref bool debugging)
        {
            debugging = true;
        }
    }
}
