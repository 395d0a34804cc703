/*
 * Declares a FailOutcome subtype with no members of its own, so its Kind is Fail.
 */
namespace MelneRio.Collector.Foundation.Apus;

public class UnavailableOutcome : FailOutcome
{
}
