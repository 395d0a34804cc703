/*
 * Shared key and display text for an all-items parameter choice.
 */
namespace Cyleno.Reporter.ReportProcessing;

public static class ParametersConstants
{
    public const string AllItemsKey = "-1";
    public const string AllItemsValue = "All items";
}
