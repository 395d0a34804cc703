/*
 * Builds the collecting configuration for one report template. The template UID picks that
 * report's own configuration section, and the whole collector configuration serves as the common
 * fallback.
 */
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Collector.Jobs;

internal static class ReportCollectingConfigurationBuilder
{
	public static ReportCollectingConfiguration Build(Guid templateUid, CollectorConfiguration collectorConfiguration)
	{
		// Guid.ToString() gives the lowercase hyphenated form, which matches these literals. Any
		// UID not listed here throws.
		CollectingConfigurationBase? specificConfig = templateUid.ToString() switch
		{
			"826c90df-3d1a-4ec1-8398-df9ef2fabeb9" => collectorConfiguration.ReportInfrastructure,
			"1805e89f-3e7f-445c-936e-ca284deda413" => collectorConfiguration.WorkloadProtectionHistory,
			"3e3667c9-3b92-46cf-ab03-a435d431379e" => collectorConfiguration.BackupInfrastructureAudit,
			"3589f9ee-09c0-4b57-9d04-a0989ff3a959" => collectorConfiguration.BackupObjectChangeTracking,
			"e5f36e2f-dc78-4418-b963-39f267db75d8" => collectorConfiguration.JobHistory,
			"db91537f-90c7-4e2e-9496-c4dc20a4c21a" => collectorConfiguration.BackupBilling,
			_ => throw new ArgumentOutOfRangeException($"Unsupported report template UID {templateUid}")
		};

		// The collector configuration itself is passed as the common section, so its own values
		// apply wherever the specific section leaves a setting unset.
		return new ReportCollectingConfiguration(specificConfig, collectorConfiguration);
	}
}
