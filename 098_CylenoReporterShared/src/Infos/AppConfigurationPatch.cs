/*
 * Carries two nullable flags, each left null unless a value is supplied.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class AppConfigurationPatch
    {
        public bool? WhatsNewShown { get; set; }

        public bool? EnableSendingTelemetryData { get; set; }
    }
}
