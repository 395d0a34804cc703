/*
 * Resource kinds; None is the zero member, so it is the default value.
 */
namespace MelneRio.Collector.Vbm;

public enum ResourceType
{
    None,
    About,
    General
}
