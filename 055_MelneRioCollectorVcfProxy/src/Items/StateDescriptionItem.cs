/*
 * Holds a single description string set once at construction.
 */
namespace MelneRio.Collector.Vcf.Proxy.Items;

public class StateDescriptionItem : IStateDescription
{
    public StateDescriptionItem(string description)
    {
        Description = description;
    }

    public string Description { get; }
}
