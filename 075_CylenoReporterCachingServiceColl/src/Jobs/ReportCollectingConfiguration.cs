/*
 * Settles each collecting setting in order: the report-specific value first, then the common
 * value, then a built-in default. All values are fixed once the object is constructed.
 */
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.Collector.Jobs;

/// <summary>
/// Read-only, so the settings stay the same for the life of a collecting job.
/// </summary>
internal class ReportCollectingConfiguration
{
	public TimeSpan ScheduleInterval { get; }
	
	public TimeSpan ScheduleIntervalOnSkippedExecution { get; }

	public ScheduleIntervalFineTuningItem[] ScheduleIntervalFineTuning { get; }

	public TimeSpan IntervalCollectOverlap { get; }

	public int CollectBatchSize { get; }
		
	public int DbWriteBatchSize { get; }
	
	public int ParallelStreams { get; }
	
	public TimeSpan ReporterTaskPollingRate { get; }
	
	public TimeSpan InitialCollectShiftInterval { get; }
	
	public TimeSpan ReporterDataRequestTimeout { get; }

	public ReportCollectingConfiguration(CollectingConfigurationBase? specificConfig, CollectingConfigurationBase? commonConfig)
	{
		// Each property falls back on its own, so a specific section can override just some
		// settings and inherit the rest.
		IntervalCollectOverlap = specificConfig?.IntervalCollectOverlap ?? commonConfig?.IntervalCollectOverlap ?? TimeSpan.FromMinutes(2);
		ScheduleInterval = specificConfig?.ScheduleInterval ?? commonConfig?.ScheduleInterval ?? TimeSpan.FromMinutes(10);
		ScheduleIntervalOnSkippedExecution = specificConfig?.ScheduleIntervalOnSkippedExecution ?? commonConfig?.ScheduleIntervalOnSkippedExecution ?? TimeSpan.FromMinutes(5);
		// An empty array, not null, when neither section sets fine-tuning, so callers can iterate
		// without a null check.
		ScheduleIntervalFineTuning = specificConfig?.ScheduleIntervalFineTuning ?? commonConfig?.ScheduleIntervalFineTuning ?? Array.Empty<ScheduleIntervalFineTuningItem>();
		CollectBatchSize = specificConfig?.CollectBatchSize ?? commonConfig?.CollectBatchSize ?? 1000;
		DbWriteBatchSize = specificConfig?.DbWriteBatchSize ?? commonConfig?.DbWriteBatchSize ?? 10000;
		ParallelStreams = specificConfig?.ParallelStreams ?? commonConfig?.ParallelStreams ?? 10;
		ReporterTaskPollingRate = specificConfig?.ReporterTaskPollingRate ?? commonConfig?.ReporterTaskPollingRate ?? TimeSpan.FromSeconds(30);
		// 30 * 24 * 60 minutes is 43,200 minutes, or 30 days; CollectSettingsBuilder uses it as
		// the length of each initial-collect window.
		InitialCollectShiftInterval = specificConfig?.InitialCollectShiftInterval ?? commonConfig?.InitialCollectShiftInterval ?? TimeSpan.FromMinutes(30 * 24 * 60);
		ReporterDataRequestTimeout = specificConfig?.ReporterDataRequestTimeout ?? commonConfig?.ReporterDataRequestTimeout ?? TimeSpan.FromDays(1);
	}
}
