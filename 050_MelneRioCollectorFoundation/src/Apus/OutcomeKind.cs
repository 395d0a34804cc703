/*
 * Lists how an operation ended: success, failure or cancellation.
 */
namespace MelneRio.Collector.Foundation.Apus;

public enum OutcomeKind
{
    Success,
    Fail,
    Cancel
}
