/*
 * Keeps users in the database behind IUserPool. Each call opens its own CollectorDbContext and
 * disposes it before returning. The three creation methods differ only in the id, name and
 * password they pass to one upsert helper, both indexers go through one lookup, and every failure
 * is logged and rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Serilog;
using Cyleno.StructuredLogging;
using MelneRio.Collector;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Interfaces;
using Cyleno.StructuredLogging.Configuration;

namespace Collector.ExtPlatform.Pools;

public class UserPool : IUserPool
{
    private readonly CollectorConfig _config;

    public UserPool(CollectorConfig config, ILogger log)
    {
        _config = config;
        Log = log.ForSourceContext(nameof(UserPool));
    }

    private ILogger Log { get; }

    public User this[Guid id] => GetUser(id);
    
    IUser IUserPool.this[Guid id] => GetUser(id);

    /// <summary>
    /// Upserts by id: an existing user gets its name and password overwritten, otherwise a new row
    /// is added. The change is saved before the row is wrapped in User. An empty name is refused,
    /// but only a null password is.
    /// </summary>
    private IUser EnsureUser(Guid uid, string name, string password)
    {
        using var dbContext = new CollectorDbContext(_config, Log);
        try
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            if (password is null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            var user = dbContext.Users.FirstOrDefault(u => u.UserId==uid);
            if (user!=null)
            {
                user.Name = name;
                user.Password = password.ToSecureString();
                dbContext.Update(user);
            }
            else
            {
                user = new Models.DbUser
                {
                  UserId = uid,
                  Name = name,
                  Password = password.ToSecureString()
                };
                dbContext.Add(user);
            }
            dbContext.SaveChanges();
            return new User(user);
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            throw;
        }
    }

    IUser IUserPool.CreateDefault(string name, string password)
    {
        using var _ = Log.Operation($"UserName: '{name}'");
        return EnsureUser(Guid.Empty, name, password);
    }
    
    IUser IUserPool.GetOrCreateCurrent()
    {
        using var _ = Log.Operation($"UserName: '{Environment.UserName}' (current)");
        // The current user is stored under CurrentUserId with name "@" and an empty password,
        // which passes EnsureUser because only a null password is refused.
        return EnsureUser(Facade.UserPool.CurrentUserId, "@", "");
    }
    
    IUser IUserPool.Create(string name, string password)
    {
        using var _ = Log.Operation($"UserName: '{name}'");
        // A fresh id on every call means repeated calls with one name add separate users.
        return EnsureUser(Guid.NewGuid(), name, password);
    }

    public IEnumerator GetEnumerator()
    {
        using var dbContext = new CollectorDbContext(_config, Log);
        try
        {
            // ToList runs the query while the context is open, so the enumerator stays usable
            // after disposal; an empty table yields an empty enumerator.
            return dbContext.Users.Select(dbUser => new User(dbUser)).ToList().GetEnumerator();
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            throw;
        }
    }

    private User GetUser(Guid userId)
    {
        using var _ = Log.Operation(nameof(GetUser));
        using var dbContext = new CollectorDbContext(_config, Log);
        try
        {
            // Guid.Empty is refused with ArgumentNullException before any query runs.
            if (userId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(userId));
            }

            // A missing id raises KeyNotFoundException instead of returning null.
            return dbContext.Users.Where(u => u.UserId == userId).Select(dbUser => new User(dbUser)).FirstOrDefault()
                   ?? throw new KeyNotFoundException($"User[{userId}] not found");
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            throw;
        }
    }
}
