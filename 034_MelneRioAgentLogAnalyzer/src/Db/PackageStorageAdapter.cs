/*
 * Gives the log analyzer one PackageStorage whose file path comes from the database source
 * resolver. Every call reports a failure through FunctionError and rethrows the same exception.
 * Every call uses the type-derived collection name. The compound operations (upsert-after-delete,
 * insert with indexes, the take methods) run all their LiteDB steps in one ProcessCollection
 * callback, so no other call on the same storage can run between those steps. The nested DbItem
 * classes are generic document shapes that pair keys with a value and a creation timestamp.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.Interface;
using MelneRio.Agent.LogAnalyzer.Core;
using LiteDB;

namespace MelneRio.Agent.LogAnalyzer.Db;

public class PackageStorageAdapter : IDisposable
{
    private readonly PackageStorage _storage;
    private readonly ILogger<PackageStorageAdapter> _logger;

    public PackageStorageAdapter(
        IOptions<LogAnalyzerSatelliteConfig> options,
        IDatabaseSourceResolver dbSourceResolver,
        ILogger<PackageStorageAdapter> logger)
    {
        _logger = logger;
        // The resolved path is passed straight to PackageStorage, which throws if the path has no
        // directory part.
        _storage = new PackageStorage(dbSourceResolver.Resolve(LogAnalyzerConstants.StorageFilename));
    }

    public T FindObject<T>(Expression<Func<T, bool>> predicate) where T: class, new()
    {
        try
        {
            return _storage.FindObject(predicate);
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            // A bare throw keeps the original stack trace after logging. The same pattern repeats
            // in every method below.
            throw;
        }
    }

    public bool UpdateObject<T>(T obj) where T: class, new()
    {
        try
        {
            return _storage.UpdateObject(obj);
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    /// <summary>
    /// First deletes every document matching the predicate, then upserts obj. Upsert returns true
    /// on insert and false when it replaced an existing document with obj's id. For example, if the
    /// stored copy of obj itself matches the predicate, it is deleted first and the upsert inserts
    /// it again, returning true.
    /// </summary>
    public bool UpdateOrCreateObject<T>(T obj, Expression<Func<T, bool>> predicate) where T : class, new()
    {
        try
        {
            return _storage.ProcessCollection<T, bool>(col =>
            {
                col.DeleteMany(predicate);
                return col.Upsert(obj);
            });
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    public void InsertObject<T>(T obj) where T : class, new()
    {
        try
        {
            _storage.InsertObject(obj);
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    public int DeleteObjects<T>(Expression<Func<T, bool>> predicate) where T : class, new()
    {
        try
        {
            return _storage.DeleteObjects(predicate);
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    public TRet ProcessCollection<T, TRet>(Func<ILiteCollection<T>, TRet> collectionWorker) where T : class, new()
    {
        try
        {
            return _storage.ProcessCollection(collectionWorker);
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    /// <summary>
    /// Inserts the value, then ensures a non-unique index for each named field. Passing null or no
    /// names skips the index step.
    /// </summary>
    public void InsertObjectWithIndex<T>(T value, params string[] indexes) where T : class, new()
    {
        try
        {
            var collectionName = PackageStorage.GetCollectionName<T>();
            _storage.ProcessCollection<T>(col =>
            {
                col.Insert(value);
                indexes?.ForEach(index => col.EnsureIndex(index, false));
            }, collectionName);
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    /// <summary>
    /// Find, decide and delete happen under the storage lock, so two callers cannot both take the
    /// same document. takeFunc decides whether the first match is taken. getId must return the
    /// value stored as _id, otherwise the delete removes nothing and the method still returns true.
    /// </summary>
    public bool TryTakeObject<T, TKey>(Expression<Func<T, bool>> predicate, Func<T, bool> takeFunc, Func<T, TKey> getId) where T : class, new()
    {
        try
        {
            return _storage.ProcessCollection<T, bool>(col =>
            {
                var item = col.FindOne(predicate);
                if (item == null)
                {
                    return false;
                }
                if (takeFunc(item))
                {
                    col.DeleteMany(Query.EQ("_id", new BsonValue(getId(item))));
                    return true;
                }
                return false;
            });
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    /// <summary>
    /// All-or-nothing: the whole collection is read into a list. An empty collection returns false
    /// without calling tryTakeFunc. When the callback accepts, every document is deleted, and no
    /// insert can slip in between because the lock is held.
    /// </summary>
    public bool TryTakeObjects<T>(Func<IEnumerable<T>, bool> tryTakeFunc) where T : class, new()
    {
        try
        {
            return _storage.ProcessCollection<T, bool>(col =>
            {
                var items = col.FindAll().ToList();
                if (items.Any() && tryTakeFunc(items))
                {
                    col.DeleteAll();
                    return true;
                }
                return false;
            });
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    public IEnumerable<T> TakeObjects<T>(Expression<Func<T, bool>> predicate) where T : class, new()
    {
        try
        {
            return _storage.ProcessCollection<T, IEnumerable<T>>(col =>
            {
                // ToList reads the matches before the delete, so the returned items are not lost
                // to a later lazy query over removed documents. If nothing matches, the result is
                // an empty list.
                var items = col.Find(predicate).ToList();
                col.DeleteMany(predicate);
                return items;
            });
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    public T GetOrCreateNewObject<T>(Expression<Func<T, bool>> predicate, Func<T> creator) where T: class, new()
    {
        try
        {
            // The creator is called only when no document matches, and the lookup and insert share
            // one lock.
            return _storage.GetOrCreateNewObject(predicate, creator);
        }
        catch (Exception ex)
        {
            _logger.FunctionError(ex);
            throw;
        }
    }

    public void Dispose()
    {
        _storage.Dispose();
    }

    /// <summary>
    /// Stores one value under one key. A default int Id of 0 lets LiteDB assign an auto-incremented
    /// id on insert.
    /// </summary>
    public class DbItem<TKey, TItem>
    {
        [BsonId]
        public int Id { get; set; }
        public TKey Key { get; set; }
        public TItem Value { get; set; }
        public DateTimeOffset ModifiedTime { get; set; }

        /// <summary>
        /// Needed to satisfy the new() constraint on the storage methods and to let the mapper
        /// create instances from documents.
        /// </summary>
        public DbItem()
        {
        }

        public DbItem(TKey key, TItem item)
        {
            Key = key;
            Value = item;
            // Holds the local time with its offset at construction. Nothing here refreshes it when
            // the value is changed later.
            ModifiedTime = DateTimeOffset.Now;
        }
    }

    public class DbItem<TKey1, TKey2, TItem>
    {
        [BsonId]
        public int Id { get; set; }
        public TKey1 Key1 { get; set; }
        public TKey2 Key2 { get; set; }
        public TItem Value { get; set; }
        public DateTimeOffset ModifiedTime { get; set; }

        public DbItem()
        {
        }

        public DbItem(TKey1 key1, TKey2 key2, TItem item)
        {
            // Keeps Id at 0 so LiteDB assigns a new id when the item is inserted.
            Id = 0;
            Key1 = key1;
            Key2 = key2;
            Value = item;
            ModifiedTime = DateTimeOffset.Now;
        }
    }
}
