/*
 * Lists the states of a model: created, suspended or synchronizing.
 */
namespace MelneRio.Collector.Foundation.Apus;

public enum ModelState
{
    Created,
    Suspended,
    Synchronizing
}
