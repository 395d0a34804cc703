/*
 * Holds a constant argument string for requesting a clean-up run.
 */
namespace MelneRio.Agent.Core
{
    public static class SatelliteCommandArguments
    {
        public const string CleanUp = "--CleanUp";
    }
}
