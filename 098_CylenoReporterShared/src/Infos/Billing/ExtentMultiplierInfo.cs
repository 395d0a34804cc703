/*
 * Multiplier factor for one extent, along with the extent's id, name and type string.
 */
namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class ExtentMultiplierInfo
    {
        public int ExtentId { get; set; }
        public string ExtentName { get; set; }
        public string ExtentType { get; set; }
        public int Factor { get; set; }
    }
}
