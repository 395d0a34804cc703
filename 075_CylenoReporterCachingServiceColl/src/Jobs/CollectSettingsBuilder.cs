/*
 * Works out the settings for the next collection pass of one report type, moving between an
 * initial mode that back-fills history in day-aligned windows and an incremental mode. The caller
 * passes in the settings from the previous call, or null on the first call. Each call returns a
 * new settings object and sets collectFinished to tell the caller whether to stop. Per-server
 * states carried across calls record which backup servers have been back-filled. A server seen on
 * the reporter but missing from the settings is added as NotCollected, which starts a new initial
 * pass.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

namespace Cyleno.Reporter.CachingService.Collector.Jobs;

/// <summary>
/// The generic parameter lets one builder produce whichever concrete settings type a report uses,
/// created through the parameterless constructor.
/// </summary>
internal sealed class CollectSettingsBuilder<TCollectorSettings> where TCollectorSettings : CollectorSettingsBase, new()
{
	private readonly ReporterState _state;
	private readonly ReportCollectingConfiguration _config;
	private readonly ILogger _logger;
	/// <summary>
	/// Counts GetNextSettings calls on this instance; the incremental branch uses it so that each
	/// builder instance produces at most one incremental window.
	/// </summary>
	private int _iterationsCounter;
	
	public CollectSettingsBuilder(ReporterState state, ReportCollectingConfiguration config, ILogger logger)
	{
		_state = state;
		_config = config;
		_logger = logger;
	}

	/// <summary>
	/// Chooses the next settings from the mode and window of currentSettings, the reporter's
	/// current time and server list, and the configured shift and overlap intervals.
	/// </summary>
	public TCollectorSettings GetNextSettings(CollectorSettingsBase? currentSettings, out bool collectFinished)
	{
		// Incremented before any branch, so the first call on an instance sees 1.
		_iterationsCounter++;
		var dtNow = _state.ReporterTime;
		
		// Initial state of collect settings
		if (currentSettings == null)
		{
			// With no servers there is nothing to collect: collectFinished is true and the
			// returned value is default, so the caller must not use it.
			if (_state.BackupServers.Count == 0)
			{
				collectFinished = true;
				_logger.LogWarning("No backup servers received from reporter, skipping collect.");
				return default!;
			}
			
			_logger.LogInformation("No previous collector settings found, create settings for start initial collect");
			collectFinished = false;
			// NextTimestampThreshold is now minus the overlap; for example, 12:00 with the default
			// two minutes gives 11:58. An incremental pass later uses it as its
			// TimestampThreshold.
			var result = new TCollectorSettings
			{
				NextTimestampThreshold = dtNow.Subtract(_config.IntervalCollectOverlap),
				CollectingState = ECollectingState.Collecting,
				CollectorMode = ECollectorMode.Initial,
			};
			// The start comes from the retention time stored for this settings Id, or from the
			// default retention time, moved back to the beginning of its day.
			result.StartTime = GetStartTime(result.Id).BeginOfDay();
			// With the default 30-day shift, a start at day 1 00:00 gives an end at day 31, moved
			// forward to the end of that day.
			result.EndTime = result.StartTime.Add(_config.InitialCollectShiftInterval).EndOfDay();
			// All servers known at this point start Pending and are back-filled together.
			result.ServerStates.AddRange(_state.BackupServers.Select(x => new ServerState { ServerID = x.Id, State = EServerCollectingState.Pending }));
			return result;
		}

		// Adds any reporter server not yet tracked to currentSettings itself, so the branches
		// below see it as NotCollected.
		foreach (var bsState in _state.BackupServers)
		{
			// New BSs found on the reporter, need to start new collect iteration
			if (currentSettings.ServerStates.FirstOrDefault(x => x.ServerID == bsState.Id) == null)
			{
				currentSettings.ServerStates.Add(new ServerState { ServerID = bsState.Id, State = EServerCollectingState.NotCollected });
				_logger.LogInformation("New backup server '{Name}' with id {Id} found on Reporter {reporterUid} (settings type {TCollectorSettings})", bsState.Name, bsState.Id, _state.ReporterUid, typeof(TCollectorSettings));
			}
		}
		
		// Check remains BSs for collect
		if (currentSettings.CollectorMode == ECollectorMode.Initial)
		{
			// While the window ends before now there is still history to walk. The next window
			// starts where this one ended, and both thresholds are carried over unchanged.
			if (currentSettings.EndTime < dtNow)
			{
				// Continue initial collect for the previous time range
				_logger.LogInformation("Create collector settings for next iteration of initial collect");
				collectFinished = false;
				var res1 = new TCollectorSettings
				{
					StartTime = currentSettings.EndTime,
					EndTime = currentSettings.EndTime.Add(_config.InitialCollectShiftInterval).EndOfDay(),
					TimestampThreshold = currentSettings.TimestampThreshold,
					NextTimestampThreshold = currentSettings.NextTimestampThreshold,
					CollectingState = ECollectingState.Collecting,
					CollectorMode = ECollectorMode.Initial
				};
				res1.ServerStates.AddRange(currentSettings.ServerStates);
				return res1;
			}
			else
			{
				// Initial collect for the whole time range finished, switch to incremental collect
				var finishedServers = string.Join(',', currentSettings.ServerStates.Where(x => x.State == EServerCollectingState.Pending).Select(x => x.ServerID));
				_logger.LogInformation("Initial collect for VBRs {FinishedServers} finished, create collector settings to start incremental collect next time", finishedServers);
				
				collectFinished = true;
				// This result has no time window; it only records incremental mode and the carried
				// threshold for the next run, and collectFinished is true.
				var result = new TCollectorSettings
				{
					NextTimestampThreshold = currentSettings.NextTimestampThreshold,
					CollectingState = ECollectingState.Collected,
					CollectorMode = ECollectorMode.Incremental
				};
				result.ServerStates.AddRange(currentSettings.ServerStates);
				foreach (var item in result.ServerStates)
				{
					if (item.State == EServerCollectingState.Pending)
					{
						// Pending server finished its initial collect
						item.State = EServerCollectingState.Collected;
					}
				}

				return result;
			}
		} 
		else if (currentSettings.CollectorMode == ECollectorMode.Incremental)
		{
			// Not collected VBRs found, run initial collect for them
			if (currentSettings.ServerStates.Any(x => x.State == EServerCollectingState.NotCollected))
			{
				
				var startTime = GetStartTime(currentSettings.Id).BeginOfDay();
				collectFinished = false;
				_logger.LogInformation("New VBR added to the Reporter, create collector settings for incremental re-collect");
				var result = new TCollectorSettings()
				{
					StartTime = startTime,
					EndTime = startTime.Add(_config.InitialCollectShiftInterval).EndOfDay(),
					NextTimestampThreshold = dtNow.Subtract(_config.IntervalCollectOverlap),
					CollectingState = ECollectingState.Collecting,
					CollectorMode = ECollectorMode.Initial,
				};
				result.ServerStates.AddRange(currentSettings.ServerStates);
				
				foreach (var item in result.ServerStates)
				{
					if (item.State == EServerCollectingState.NotCollected)
					{
						item.State = EServerCollectingState.Pending;
					}
				}

				return result;
			}

			// Only the first call on this instance yields an incremental window; any later call
			// falls through and reports the collect as finished.
			if (_iterationsCounter == 1)
			{
				_logger.LogInformation("Create collector settings for next iteration of incremental collect");
				var startTime = GetStartTime(currentSettings.Id);
				collectFinished = false;
				// The window runs from the retention start, without day alignment, up to now. The
				// previous NextTimestampThreshold becomes this pass's TimestampThreshold, and a
				// new one is set to now minus the overlap.
				var result = new TCollectorSettings()
				{
					StartTime = startTime,
					EndTime = dtNow,
					TimestampThreshold = currentSettings.NextTimestampThreshold,
					NextTimestampThreshold = dtNow.Subtract(_config.IntervalCollectOverlap),
					CollectingState = ECollectingState.Collected,
					CollectorMode = ECollectorMode.Incremental,
				};
				result.ServerStates.AddRange(currentSettings.ServerStates);
				return result;
			}
			
			_logger.LogInformation("Incremental collect finished, create collector settings to start incremental collect next time");
			collectFinished = true;
			var result2 = new TCollectorSettings
			{
				NextTimestampThreshold = currentSettings.NextTimestampThreshold,
				CollectingState = ECollectingState.Collected,
				CollectorMode = ECollectorMode.Incremental
			};
			result2.ServerStates.AddRange(currentSettings.ServerStates);
			return result2;
		}

		// Reached for any CollectorMode value other than Initial or Incremental.
		throw new ArgumentOutOfRangeException(nameof(currentSettings.CollectorMode),
			currentSettings.CollectorMode.ToString(), "Invalid collector state");
	}

	/// <summary>
	/// Falls back to DefaultRetentionTime when no retention time is stored under the given Id.
	/// </summary>
	private DateTime GetStartTime(Guid reportUid)
	{
		return !_state.DatasetRetentionTimes.TryGetValue(reportUid, out var dtStartFiltering) 
			? _state.DefaultRetentionTime 
			: dtStartFiltering;
	}
}
