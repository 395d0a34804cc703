/*
 * Selects which tree is wanted through a single ViTreeType value.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class ViTreeRequest
    {
        public ViTreeType Type { get; set; }
    }
}
