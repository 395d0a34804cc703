/*
 * Holds one raw query row with an id and a name, matched to columns by property name.
 */
namespace Cyleno.Reporter.Entities.KeylessRawModels
{
    public class VisibleInfrastructure
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
