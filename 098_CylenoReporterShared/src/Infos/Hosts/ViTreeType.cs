/*
 * Tree kinds with the single member VBR at 0.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public enum ViTreeType
    {
        VBR = 0
    }
}
