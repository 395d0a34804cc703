using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Models;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Tasks
{
	/// <summary>
	/// Keeps one record in its collection: the version of this collector.
	/// </summary>
	public class TaskAbout : TaskBase
	{
		private readonly ComCollectionDefault _aboutCol;

		protected override ICollection<ComCollectionBase> Collections => [_aboutCol];

		public TaskAbout(Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
		 : base(taskId, collector, config)
		{
			// Opens the collection this task already has for AboutInfo's class, or creates it.
			_aboutCol = ComCollectionDefault.LoadOrCreateByColType(AboutInfo.CollectionName, taskId, AboutInfo.ClassId, config, Log);
		}

		protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
		{
			using (Log.Operation("UpdateAboutCollection"))
			{
				// Each run hands the collection exactly one freshly built AboutInfo, and nothing
				// else.
				await _aboutCol.UpdateCollection(new IEquatableRecord[] { new AboutInfo() });
			}

			// The task reports the collection's own state and description as they stand after the
			// update.
			return (_aboutCol.State, _aboutCol.StateDescription);
		}
	}
}
