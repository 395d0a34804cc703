/*
 * Reads and creates collector users straight from the database, opening a new CollectorDbContext
 * for each call and keeping no cache, so every lookup returns a fresh User object. Both indexers
 * go through GetUser, and default or current users are not supported.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Serilog;
using MelneRio.Collector.Vbm.Models;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public class UserPool : IUserPool
    {
        public UserPool(VbmCollector collector, ILogger log)
        {
            Collector = collector;
            Log = log.ForSourceContext(nameof(UserPool));
        }

        public VbmCollector Collector { get; }
        private ILogger Log { get; }

        public IUser CreateDefault(string name, string password)
        {
            throw new NotSupportedException();
        }

        public IUser GetOrCreateCurrent()
        {
            throw new NotSupportedException();
        }

        public User this[Guid id] => GetUser(id);

        /// <summary>
        /// The name must be non-null and non-empty, but the password only has to be non-null, so an
        /// empty password is also stored encrypted; the returned User is built from the saved row.
        /// </summary>
        public IUser Create(string name, string password)
        {
            using var logOp = Log.Operation($"UserName: '{name}'");

            try
            {
                ArgumentException.ThrowIfNullOrEmpty(name);
                ArgumentNullException.ThrowIfNull(password);

                using var dbContext = new CollectorDbContext(Collector.Config, Log);
                var dbUser = new DbUser
                {
                    UserId = Guid.NewGuid(),
                    Name = name,
                    EncryptedPassword = Encryption.EncryptData(password),
                    LastUseTime = DateTimeOffset.Now
                };
                dbContext.Users.Add(dbUser);
                dbContext.SaveChanges();
                return new User(dbUser);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        public IEnumerator GetEnumerator()
        {
            using var dbContext = new CollectorDbContext(Collector.Config, Log);
            
            try
            {
                // ToList reads all users before the context is disposed on return, so the
                // enumerator works on an in-memory list.
                return dbContext.Users.Select(dbUser => new User(dbUser)).ToList().GetEnumerator();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        #region Helpers
        private User GetUser(Guid userId)
        {
            using var logOp = Log.Operation(userId.ToString());
            
            using var dbContext = new CollectorDbContext(Collector.Config, Log);

            try
            {
                // Guid.Empty is rejected with ArgumentNullException before any query, and an id
                // with no row raises KeyNotFoundException; both are logged and rethrown.
                if (userId == Guid.Empty) throw new ArgumentNullException(nameof(userId));

                var result = dbContext.Users
                         .Where(u => u.UserId == userId)
                         .Select(dbUser => new User(dbUser))
                         .FirstOrDefault() ??
                     throw new System.Collections.Generic.KeyNotFoundException($"User[{userId}] not found");

                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Gives the interface indexer the same lookup as the typed one.
        /// </summary>
        IUser IUserPool.this[Guid id] => GetUser(id);
    }
}
