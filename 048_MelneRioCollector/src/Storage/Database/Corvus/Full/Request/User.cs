using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
	/// <summary>
	/// UserPool.Load: every stored user by its uid, as (row id, name, password as stored).
	/// </summary>
	internal class LoadUsers : RequestFunction<Context, Dictionary<Guid, Tuple<int, string, string>>>
	{
		protected override Dictionary<Guid, Tuple<int, string, string>> Function(Context context, CancellationToken stop)
			=> context.User.AsNoTracking().ToDictionary(user => user.Uid, user => Tuple.Create(user.Id, user.Name, user.Password));

		public override string Name => "UserPool.Load";
	}

	/// <summary>
	/// UserPool.Add: stores a user under the given uid (replacing the one stored under it) and returns it as (row id,
	/// name, password as stored).
	/// </summary>
	internal class AddUser : RequestFunction<Context, Tuple<int, string, string>>
	{
		private readonly Guid _Uid;
		private readonly string _Name;
		private readonly string _Password;

		public AddUser(Guid uid, string name, string password)
		{
			_Uid = uid;
			_Name = name;
			_Password = password;
		}

		protected override Tuple<int, string, string> Function(Context context, CancellationToken stop)
		{
			var user = context.User.SingleOrDefault(stored => stored.Uid == _Uid) ?? context.User.Add(new UserEntity { Uid = _Uid }).Entity;
			user.Name = _Name;
			user.Password = _Password;
			context.SaveChanges();
			return Tuple.Create(user.Id, user.Name, user.Password);
		}

		public override string Name => "UserPool.Add";
	}
}
