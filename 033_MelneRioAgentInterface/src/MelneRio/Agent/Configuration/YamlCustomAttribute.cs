/*
 * Holds three per-member flags for fields and properties, for YAML handling to read.
 */
namespace MelneRio.Agent.Configuration;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class YamlCustomAttribute : Attribute
{
    public bool DoNotSave { get; set; }
    public bool SingleLine { get; set; }
    public bool HideIfDefault { get; set; }
}
