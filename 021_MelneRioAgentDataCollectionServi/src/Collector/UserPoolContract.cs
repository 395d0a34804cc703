using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using MelneRio.Net;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService.Collector;

/// <summary>
/// Reads and changes the collector's user pool, as HostPoolContract does the host pool: one static lock for
/// every instance, reads shared and creations alone. A user's password goes out only when the pool has it.
/// </summary>
[ContractHost(ActivationMode = TypeActivationMode.Activator)]
public sealed class UserPoolContract : IUserPoolContract
{
    /// <summary>
    /// The lock is static because instances are created by activation. A per-instance lock would
    /// let two instances create users at once.
    /// </summary>
    private static readonly ReaderWriterLockSlim Lock = new();

    private readonly ICollectorAccessor _collectorAccessor;
    private readonly ILogger<UserPoolContract> _logger;

    public UserPoolContract(ICollectorAccessor collectorAccessor, ILogger<UserPoolContract> logger)
    {
        _collectorAccessor = collectorAccessor;
        _logger = logger;
    }

    public UserDto Get(Guid id) => Read(pool => Convert(pool[id]), "Failed to get user from UserPool");

    public UserDto Create(string name, string password) =>
        Write(pool => Convert(pool.Create(name, password)), "Failed to create user in UserPool");

    public UserDto CreateDefault(string name, string password) =>
        Write(pool => Convert(pool.CreateDefault(name, password)), "Failed to create default user in UserPool");

    /// <summary>
    /// This takes the write lock, like the creations, because it may add the current user.
    /// </summary>
    public UserDto GetOrCreateCurrent() =>
        Write(pool => Convert(pool.GetOrCreateCurrent()), "Failed to get or create the current user in UserPool");

    /// <summary>
    /// The page is built with ToList while the read lock is held, so no enumeration runs after the
    /// lock is released. Offset 20 and Limit 10 give the 21st to 30th users in pool order.
    /// </summary>
    public List<UserDto> List(PageRequest request) =>
        Read(pool => pool.GetEnumerator().ToEnumerable<IUser>()
                         .Skip(request.Offset)
                         .Take(request.Limit)
                         .Select(Convert)
                         .ToList(),
             "Failed to enumerate users in UserPool");

    /// <summary>
    /// A failure is logged with the given message and rethrown unchanged.
    /// </summary>
    private T Read<T>(Func<IUserPool, T> action, string error)
    {
        Lock.EnterReadLock();
        try
        {
            return action(_collectorAccessor.Get().UserPool);
        }
        catch (Exception e)
        {
            _logger.Error(e, error);
            throw;
        }
        finally
        {
            // The lock is created without recursion, so calling Read or Write from inside an
            // action on the same thread throws LockRecursionException.
            Lock.ExitReadLock();
        }
    }

    private T Write<T>(Func<IUserPool, T> action, string error)
    {
        Lock.EnterWriteLock();
        try
        {
            return action(_collectorAccessor.Get().UserPool);
        }
        catch (Exception e)
        {
            _logger.Error(e, error);
            throw;
        }
        finally
        {
            Lock.ExitWriteLock();
        }
    }

    private static UserDto Convert(IUser user) => new()
    {
        Id = user.Id,
        Name = user.Name,
        Password = user.IsPasswordAvailable ? user.Password : null,
        IsCurrent = user.IsCurrent
    };
}
