using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelneRio.Collector.Storage.Database.Corvus.Record
{
	/// <summary>
	/// The record store: the records context (EF.Record.Context), which writes collected records without change
	/// detection. It has no requests to select; its queries run through IStorage.
	/// </summary>
	internal class Storage : Corvus.Storage<EF.Record.Context>
	{
		public Storage(string connection, TaskScheduler scheduler = null, bool? log_execution_profiling = null)
			: base(connection, scheduler, log_execution_profiling)
		{
		}

		public override EF.Record.Context Connect(string connection) => new(connection);

		public override EF.Record.Context Connect(string connection, int commandTimeout) => new(connection, commandTimeout);

		protected override MelneRio.Collector.Storage.Request Select(IReadOnlyDictionary<string, object> properties, string @switch) => null;
	}
}
