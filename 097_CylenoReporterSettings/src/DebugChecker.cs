using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Cyleno.Reporter.Settings
{
    /// <summary>Provides way to check if service started in debug mode</summary>
    public class DebugChecker
    {
        /// <summary>
        /// Always false; the conditional helper below is never called from shown code.
        /// </summary>
        public static bool IsDebugging => false;

        /// <summary>
        /// Calls to this method are removed entirely unless DEBUG is defined.
        /// </summary>
        [Conditional("DEBUG")]
        static void TrySetDebugFlag(ref bool debugging) => debugging = true;
    }
}
