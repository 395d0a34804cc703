using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelneRio.Collector.Storage.Database.Corvus.Full
{
	/// <summary>
	/// The main store: the collector's whole model (EF.Full.Context). Its selectable requests are the host and user
	/// pools': ["Pool", "Host"]["Load"], ["Pool", "Host"]["Uid", id]["Name", name]["Add"], ["Pool", "User"]["Load"] and
	/// ["Pool", "User"]["Uid", id]["Name", name]["Password", password]["Add"].
	/// </summary>
	internal class Storage : Corvus.Storage<EF.Full.Context>
	{
		public Storage(string connection, TaskScheduler scheduler = null, bool? log_execution_profiling = null)
			: base(connection, scheduler, log_execution_profiling)
		{
		}

		public override EF.Full.Context Connect(string connection) => new(connection);

		public override EF.Full.Context Connect(string connection, int commandTimeout) => new(connection, commandTimeout);

		/// <summary>
		/// Pool and switch match case-insensitively, and property keys are case-insensitive through
		/// Selection. A missing Uid or Name throws KeyNotFoundException; a value of the wrong type
		/// throws InvalidCastException.
		/// </summary>
		protected override MelneRio.Collector.Storage.Request Select(IReadOnlyDictionary<string, object> properties, string @switch)
		{
			if (properties.TryGetValue("Pool", out var pool) && "Host".Equals(pool as string, StringComparison.InvariantCultureIgnoreCase))
			{
				if ("Load".Equals(@switch, StringComparison.InvariantCultureIgnoreCase))
					return new Request.LoadHosts();
				if ("Add".Equals(@switch, StringComparison.InvariantCultureIgnoreCase))
					return new Request.AddHost((Guid)properties["Uid"], (string)properties["Name"]);
			}
			if (properties.TryGetValue("Pool", out var users) && "User".Equals(users as string, StringComparison.InvariantCultureIgnoreCase))
			{
				if ("Load".Equals(@switch, StringComparison.InvariantCultureIgnoreCase))
					return new Request.LoadUsers();
				// Password is optional; without it the user is added with a null password.
				if ("Add".Equals(@switch, StringComparison.InvariantCultureIgnoreCase))
					return new Request.AddUser((Guid)properties["Uid"], (string)properties["Name"], properties.TryGetValue("Password", out var password) ? (string)password : null);
			}
			// Any other selection, including an unknown switch on a known pool, gets null, which
			// Create turns into NotSupportedException.
			return null;
		}
	}
}
