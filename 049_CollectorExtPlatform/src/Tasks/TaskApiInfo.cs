using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Models;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Tasks
{
	/// <summary>
	/// Keeps the API version that the extended platform's service on the backup server is compatible with (its
	/// CompatibleApiVersion, e.g. "1.0-rev7": ApiVersion 1.0, FriendlyName the whole text).
	/// </summary>
	public class TaskApiInfo : TaskBase
	{
		private readonly ComCollectionDefault _apiCol;

		protected override ICollection<ComCollectionBase> Collections => [_apiCol];

		public TaskApiInfo(Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
		 : base(taskId, collector, config)
		{
			_apiCol = ComCollectionDefault.LoadOrCreateByColType(ExpApiVersion.CollectionName, taskId, ExpApiVersion.ClassId, config, Log);
		}

		protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
		{
			using (Log.Operation("UpdateApiInfoCollection"))
			{
				var info = await VbrClient.GetPlatformServiceInfoAsync();
				var records = new List<IEquatableRecord>();
				if (!string.IsNullOrWhiteSpace(info.ApiVersion) &&
				    Version.TryParse(info.ApiVersion.Split('-')[0], out var version))
					records.Add(new ExpApiVersion { ApiVersion = version, FriendlyName = info.ApiVersion });
				await _apiCol.UpdateCollection(records);
			}

			return (_apiCol.State, _apiCol.StateDescription);
		}
	}
}
