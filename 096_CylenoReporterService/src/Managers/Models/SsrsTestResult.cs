/*
 * Carries the outcome of an SSRS connection test together with a message.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Service.Managers.Models;

public class SsrsTestResult
{
    public SsrsConnectionResult Result { get; set; }

    public string Message { get; set; }
}
