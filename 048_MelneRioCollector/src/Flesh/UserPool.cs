using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Collector.Common;
using MelneRio.Collector.Cryptography;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Enums;
using MelneRio.Net;
using TSmValue = System.Tuple<int, string, string>;

namespace MelneRio.Collector.Flesh
{
    /// <summary>
    /// The accounts the collector's tasks read their hosts as, kept in the collector's database (UserPool.Load and
    /// UserPool.Add) with their passwords encrypted by the agent's key (AgentEncryptedString). Guid.Empty holds the
    /// default user; the current user, the account the collector runs under, is stored without a name or password.
    /// </summary>
    public class UserPool : Right, IUserPool
    {
        private readonly Lazy<Dictionary<Guid, IUser>> _Users = new(() =>
            StorageManager["Main"]["Pool", "User"]["Load"].Create().Execute().Cast<Dictionary<Guid, TSmValue>>().Result
                .ToDictionary(user => user.Key, user => ToObject(user.Key, user.Value)));

        public IUser this[Guid id]
        {
            get
            {
                lock (_Users)
                    return _Users.Value.TryGetValue(id, out var user) ? user : throw new HResultException($"User[{id}] not found", ErrorCode.NotFound);
            }
        }

        public IUser Create(string name, string password) => Store(Guid.NewGuid(), name, password);

        /// <summary>
        /// The default user is replaced by one of another name or password.
        /// </summary>
        public IUser CreateDefault(string name, string password) => Store(Guid.Empty, name, password);

        public IUser GetOrCreateCurrent()
        {
            lock (_Users)
                return _Users.Value.Values.FirstOrDefault(user => user.IsCurrent) ?? Store(Guid.NewGuid(), null, null);
        }

        public IEnumerator GetEnumerator()
        {
            lock (_Users)
                return _Users.Value.Values.ToList().GetEnumerator();
        }

        private IUser Store(Guid uid, string name, string password)
        {
            var stored = StorageManager["Main"]["Pool", "User"]["Uid", uid]["Name", name]
                ["Password", password is null ? null : AgentEncryptedString.Encrypt(password)]["Add"]
                .Create().Execute().Cast<TSmValue>().Result;
            lock (_Users)
                return _Users.Value[uid] = ToObject(uid, stored);
        }

        private static IUser ToObject(Guid uid, TSmValue stored) => new UserItem
        {
            Id = uid,
            IsCurrent = stored.Item2 is null,
            Name = stored.Item2,
            Password = stored.Item3 is null ? null : AgentEncryptedString.Decrypt(stored.Item3),
            IsPasswordAvailable = stored.Item3 is not null,
        };
    }
}
