using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
	/// <summary>
	/// HostPool.Load: every stored host by its uid, as (row id, name).
	/// </summary>
	internal class LoadHosts : RequestFunction<Context, Dictionary<Guid, Tuple<int, string>>>
	{
		protected override Dictionary<Guid, Tuple<int, string>> Function(Context context, CancellationToken stop)
			=> context.Host.AsNoTracking().ToDictionary(host => host.Uid, host => Tuple.Create(host.Id, host.Name));

		public override string Name => "HostPool.Load";
	}

	/// <summary>
	/// HostPool.Add: stores a host under the given uid (renaming the one stored under it, as the default host under
	/// Guid.Empty is) and returns it as (row id, name).
	/// </summary>
	internal class AddHost : RequestFunction<Context, Tuple<int, string>>
	{
		private readonly Guid _Uid;
		private readonly string _Name;

		public AddHost(Guid uid, string name)
		{
			_Uid = uid;
			_Name = name;
		}

		protected override Tuple<int, string> Function(Context context, CancellationToken stop)
		{
			var host = context.Host.SingleOrDefault(stored => stored.Uid == _Uid) ?? context.Host.Add(new HostEntity { Uid = _Uid }).Entity;
			host.Name = _Name;
			context.SaveChanges();
			return Tuple.Create(host.Id, host.Name);
		}

		public override string Name => "HostPool.Add";
	}
}
