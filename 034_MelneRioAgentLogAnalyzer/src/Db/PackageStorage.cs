/*
 * Keeps one LiteDB database file behind a single lock, so that every read, write and custom
 * collection callback on an instance runs one at a time. The database file is opened lazily on
 * first use, and every method picks its collection the same way: a non-blank collectionName
 * argument wins, otherwise a name derived from T by GetCollectionName. The query methods return
 * what LiteDB returns from inside the lock, so a lazily evaluated result is enumerated after the
 * lock has been released. Dispose closes the database only if it was ever opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.IO;
using LiteDB;
using System.Threading;

namespace MelneRio.Agent.LogAnalyzer.Db
{
    public class PackageStorage : IDisposable
    {
        /// <summary>
        /// Shared by every method. It serializes all access through this instance, including the
        /// whole run of a ProcessCollection callback.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// ExecutionAndPublication makes threads that race on first access share one LiteDatabase.
        /// The file is not touched until a method first reads Db.
        /// </summary>
        private readonly Lazy<LiteDatabase> _lazyDb;
        private LiteDatabase Db => _lazyDb.Value;

        public PackageStorage(string filename)
        {
            // GetDirectoryName yields null or empty for a bare name such as "store.db" or for a
            // root path, so the file name must include a directory.
            var storageFolders = Path.GetDirectoryName(filename);
            if (string.IsNullOrEmpty(storageFolders))
            {
                throw new Exception("Storage directory not found");
            }
            // Creates every missing folder on the path and does nothing if the folder already
            // exists, so LiteDB can create the file inside it.
            Directory.CreateDirectory(storageFolders);
            _lazyDb = new Lazy<LiteDatabase>(() => new LiteDatabase(filename), LazyThreadSafetyMode.ExecutionAndPublication);
        }

        /// <summary>
        /// Builds the collection name from the type name with backticks replaced:
        /// List&lt;String&gt; becomes "List`1_String" and then "List_1_String", and a non-generic
        /// Package stays "Package". Only the immediate type arguments' Name values are used, so
        /// List&lt;List&lt;int&gt;&gt; and List&lt;List&lt;string&gt;&gt; both give
        /// "List_1_List_1".
        /// </summary>
        public static string GetCollectionName<T>()
        {
            var type = typeof(T);
            if (type.IsGenericType && type.GenericTypeArguments.Length>0)
            {
                return $"{type.Name}_{string.Join("_", type.GenericTypeArguments.Select(t => t.Name))}"
                       .Replace('`', '_');
            }
            return type.Name.Replace('`', '_');
        }

        public IEnumerable<T> EnumerateObjects<T>(string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                // The lock covers only the call that builds the result, not the caller's later
                // enumeration of it.
                return col.FindAll();
            }
        }

        public IEnumerable<T> FindObjects<T>(Expression<Func<T, bool>> filter, string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                return col.Find(filter);
            }
        }

        public T FindObject<T>(Expression<Func<T, bool>> predicate, string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                return col.FindOne(predicate);
            }
        }

        public void InsertObject<T>(T obj, string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                col.Insert(obj);
            }
        }
        public bool UpdateObject<T>(T obj, string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                // LiteDB's Update matches by the object's id and returns false when no document
                // has that id. It does not insert a missing document.
                return col.Update(obj);
            }
        }

        public int DeleteObjects<T>(Expression<Func<T, bool>> predicate, string collectionName = null) 
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                // Returns the number of documents that matched the predicate and were removed. It
                // is 0 when nothing matched.
                return col.DeleteMany(predicate);
            }
        }

        /// <summary>
        /// The lock is held for the whole callback, so several collection steps in one worker are
        /// not interleaved with other calls on this instance. A slow worker blocks all of them.
        /// </summary>
        public void ProcessCollection<T>(Action<ILiteCollection<T>> collectionWorker, string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                collectionWorker(col);
            }
        }

        public TRet ProcessCollection<T, TRet>(Func<ILiteCollection<T>, TRet> collectionWorker, string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                return collectionWorker(col);
            }
        }

        /// <summary>
        /// The lookup and the insert happen under one lock, so two callers cannot both miss and
        /// both insert. The inserted object is a plain new T(), so it matches the predicate only if
        /// its default values do.
        /// </summary>
        public T GetOrCreateNewObject<T>(Expression<Func<T, bool>> predicate, string collectionName = null)
            where T : class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                var value = col.FindOne(predicate);
                if (value == null)
                {
                    value = new();
                    col.Insert(value);
                }

                return value;
            }
        }

        /// <summary>
        /// Same as the overload above, but the creator builds the missing object. It runs inside
        /// the lock, and its result is inserted as returned.
        /// </summary>
        public T GetOrCreateNewObject<T>(Expression<Func<T, bool>> predicate, Func<T> creator,
            string collectionName = null)
            where T: class, new()
        {
            lock (_lock)
            {
                var col = Db.GetCollection<T>(string.IsNullOrWhiteSpace(collectionName) ? GetCollectionName<T>() : collectionName);
                var value = col.FindOne(predicate);
                if (value == null)
                {
                    value = creator();
                    col.Insert(value);
                }

                return value;
            }
        }

        public void Dispose()
        {
            // Checking IsValueCreated avoids opening the database file only to close it again.
            if (_lazyDb.IsValueCreated)
            {
                _lazyDb.Value.Dispose();
            }
        }
    }
}
