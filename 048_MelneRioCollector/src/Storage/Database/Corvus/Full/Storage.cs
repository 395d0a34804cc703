using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelneRio.Collector.Storage.Database.Corvus.Full
{
	/// <summary>
	/// The main store: the collector's whole model (EF.Full.Context). Its selectable requests are the host pool's:
	/// ["Pool", "Host"]["Load"] and ["Pool", "Host"]["Uid", id]["Name", name]["Add"].
	/// </summary>
	internal class Storage : Corvus.Storage<EF.Full.Context>
	{
		public Storage(string connection, TaskScheduler scheduler = null, bool? log_execution_profiling = null)
			: base(connection, scheduler, log_execution_profiling)
		{
		}

		public override EF.Full.Context Connect(string connection) => new(connection);

		public override EF.Full.Context Connect(string connection, int commandTimeout) => new(connection, commandTimeout);

		protected override MelneRio.Collector.Storage.Request Select(IReadOnlyDictionary<string, object> properties, string @switch)
		{
			if (properties.TryGetValue("Pool", out var pool) && "Host".Equals(pool as string, StringComparison.InvariantCultureIgnoreCase))
			{
				if ("Load".Equals(@switch, StringComparison.InvariantCultureIgnoreCase))
					return new Request.LoadHosts();
				if ("Add".Equals(@switch, StringComparison.InvariantCultureIgnoreCase))
					return new Request.AddHost((Guid)properties["Uid"], (string)properties["Name"]);
			}
			return null;
		}
	}
}
