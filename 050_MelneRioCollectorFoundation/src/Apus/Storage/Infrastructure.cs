/*
 * Resolves paths of ids and names into fields, and keeps storage units as XML files in a home
 * folder. StoragePath lets a Unit's indexers walk from its root field by uint ids, string names or
 * a mix of both, where "." stands for the root itself; its Traverse overloads resolve against id
 * and name dictionaries instead. The XML storage must be started before use: Start makes the home
 * folder absolute, creates it, takes an exclusive lock on a guard file and reads the highest
 * numeric id among the existing ".unit" files. Allocate then serializes each new unit to a file
 * named after its id, such as 7.unit, and Free deletes that same file. Stop cancels a pending
 * start, releases the guard and clears the in-memory units, which are only touched under the
 * shared _Sync lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using System.Threading;
using System.Threading.Tasks;

using MelneRio.Collector.Foundation.Apus.Status;

using MelneRio.Collector.Foundation.Apus.Local.Resource;
using MelneRio.Collector.Foundation.Apus.Local.Resource.Storage;
using MelneRio.Collector.Foundation.Apus.Storage;
using MelneRio.Collector.Foundation.Apus.Storage.File;
using MelneRio.Collector.Foundation.Apus.Storage.File.XML;

namespace MelneRio.Collector.Foundation.Apus.Storage
{
    using System;
    using System.Linq;

    /// <summary>
    /// Extension helpers that treat an array as a path. The first element is the current step and
    /// Trim yields the rest, so each overload resolves one step and hands the remainder to a Field
    /// indexer. Every overload throws ArgumentException on an empty path.
    /// </summary>
    public static class StoragePath
    {
        const int _EmptyLength = 0;

        const int _UnaryLength = 1;

        const int _FirstIndex = 0;

        const string _Root = ".";

        const string _Parent = "..";

        public static bool IsEmpty<T>(this T[] path) =>
            path.Length == _EmptyLength;

        public static bool IsUnary<T>(this T[] path) =>
            path.Length == _UnaryLength;

        public static T First<T>(this T[] path) => path[_FirstIndex];

        /// <summary>
        /// Copies all but the first element into a new array. A one-element path gives an empty
        /// array, which is why callers check IsUnary before trimming.
        /// </summary>
        public static T[] Trim<T>(this T[] path) => path.Skip(1).ToArray();

        /// <summary>
        /// Passes the whole id array to the root's indexer in one call rather than stepping through
        /// it here.
        /// </summary>
        public static Field UnitTraverse(this uint[] path, Field root)
        {
            if (IsEmpty(path))
            {
                throw new ArgumentException("todo");
            }

            return root[path];
        }

        /// <summary>
        /// "." alone yields root, and "." followed by more segments hands the rest to root. Any
        /// other name selects root[name] and then the rest, while ".." throws ArgumentException.
        /// Example: {".", "a", "b"} becomes root[{"a", "b"}], and {"a", "b"} becomes
        /// root["a"][{"b"}].
        /// </summary>
        public static Field UnitTraverse(this string[] path, Field root)
        {
            if (IsEmpty(path))
            {
                throw new ArgumentException("todo");
            }

            return First(path) switch
            {
                _Root
                    => IsUnary(path)
                        ? root
                        : root[Trim(path)],

                _Parent
                    => throw new ArgumentException("todo"),

                string name
                    => IsUnary(path)
                        ? root[name]
                        : root[name][Trim(path)]
            };
        }

        /// <summary>
        /// String heads follow the same rules as the string overload, and uint heads select
        /// root[id]. Any other element type throws ArgumentException, including a boxed int or
        /// ulong, so a literal 3 must be written 3u to count as an id.
        /// </summary>
        public static Field UnitTraverse(this object[] path, Field root)
        {
            if (IsEmpty(path))
            {
                throw new ArgumentException("todo");
            }

            return First(path) switch
            {
                string name =>
                    name switch
                    {
                        _Root
                            => IsUnary(path)
                               ? root
                               : root[Trim(path)],
                        _Parent
                            => throw new ArgumentException("todo"),
                        _
                            => IsUnary(path)
                               ? root[name]
                               : root[name][Trim(path)]
                    },

                uint id
                    => IsUnary(path)
                        ? root[id]
                        : root[id][Trim(path)],

                _ => throw new ArgumentException("todo")
            };
        }

        /// <summary>
        /// Resolves against a table keyed by id instead of a root. The first id must be a key,
        /// otherwise InvalidOperationException is thrown; the rest of the path goes to that field's
        /// indexer. Example: {4, 9} with ids[4] = f yields f[{9}].
        /// </summary>
        public static Field Traverse(this uint[] path, Dictionary<uint, Field> ids)
        {
            if (IsEmpty(path))
            {
                throw new ArgumentException("todo");
            }

            if (!ids.ContainsKey(First(path)))
            {
                throw new InvalidOperationException("todo");
            }

            return IsUnary(path)
                ? ids[First(path)]
                : ids[First(path)][Trim(path)];
        }

        /// <summary>
        /// Relative resolution: ".." yields the given parent, "." throws ArgumentException, and any
        /// other name must be a key of names or InvalidOperationException is thrown.
        /// </summary>
        public static Field Traverse(this string[] path, Field parent, Dictionary<string, Field> names)
        {
            if (IsEmpty(path))
            {
                throw new ArgumentException("todo");
            }

            return First(path) switch
            {
                _Root =>
                    throw new ArgumentException("todo"),

                _Parent =>
                    parent,

                var name => names.ContainsKey(name)
                    ? IsUnary(path)
                      ? names[name]
                      : names[name][Trim(path)]
                    : throw new InvalidOperationException("todo")
            };
        }

        /// <summary>
        /// String heads use names and parent as in the string overload, and uint heads use ids as
        /// in the uint overload. Any other element type throws ArgumentException.
        /// </summary>
        public static Field Traverse(this object[] path, Field parent, Dictionary<uint, Field> ids, Dictionary<string, Field> names)
        {
            if (IsEmpty(path))
            {
                throw new ArgumentException("todo");
            }

            return First(path) switch
            {
                string name =>
                    name switch
                    {
                        _Root =>
                            throw new ArgumentException("todo"),
                        _Parent =>
                            parent,
                        _ =>
                            names.ContainsKey(name)
                            ? IsUnary(path)
                              ? names[name]
                              : names[name][Trim(path)]
                            : throw new InvalidOperationException("todo")
                    },

                uint id =>
                    ids.ContainsKey(id)
                    ? IsUnary(path)
                      ? ids[id]
                      : ids[id][Trim(path)]
                    : throw new InvalidOperationException("todo"),

                _ => throw new ArgumentException("todo")
            };
        }
    }

    /// <summary>
    /// Base for stored units. The indexers forward to StoragePath.UnitTraverse with Root as the
    /// start, so a subclass supplies Root, Id, State and synchronization.
    /// </summary>
    public abstract class Unit : IField
    {
        protected abstract Field Root { get; }

        public abstract ulong Id { get; }

        public abstract UnitState State { get; }

        public abstract Task<UnitState> Synchronize();

        public abstract Task<UnitState> Synchronize(CancellationToken cancellation);

        public string TypeName => Root.TypeName;

        /// <summary>
        /// With params, unit["a", "b"] binds to the string overload and unit[1u, 2u] to the uint
        /// one. Mixed kinds, such as unit["a", 2u], fall to the object overload.
        /// </summary>
        public Field this[params uint[] ids] => ids.UnitTraverse(Root);
        public Field this[params string[] names] => names.UnitTraverse(Root);
        public Field this[params object[] path] => path.UnitTraverse(Root);
    }
}

namespace MelneRio.Collector.Foundation.Apus.Storage.File
{
    /// <summary>
    /// File-backed storage base. It keeps the scheduler that later storage work runs on and the
    /// home folder, creating the folder at construction if it is absent.
    /// </summary>
    public abstract class Storage : MelneRio.Collector.Foundation.Apus.Storage.Storage
    {
        protected readonly TaskScheduler _Scheduler;
        protected readonly String _Home;

        protected Storage(TaskScheduler scheduler, String home)
        {
            _Scheduler = scheduler;

            // CreateDirectory also creates missing parent folders. Start checks the folder again,
            // since it may be gone by the time the storage starts.
            if (!Directory.Exists(home))
            {
                Directory.CreateDirectory(home);
            }

            _Home = home;
        }
    }
}

namespace MelneRio.Collector.Foundation.Apus.Storage.File.XML
{
    /// <summary>
    /// XML storage with a sealed Start/Stop lifecycle. Each unit is written to its own file through
    /// one XmlSerializer built for the nested Unit type.
    /// </summary>
    public abstract class Storage : MelneRio.Collector.Foundation.Apus.Storage.File.Storage
    {
        protected const String _nspnApus = "apus";
        protected const String _nsurnApus = "urn:cyleno.one:collector.apus";

        protected const String _nsStorage = "urn:cyleno.one:collector.apus";

        const String _tnUnit = "unit";

        const String _enUnit = "unit";

        const String _emnUnitBody = "UnitBody";

        static readonly Type _etUnit = typeof(Unit);

        /// <summary>
        /// Built once in the constructor from Elements, so derived classes decide which element
        /// names and types UnitBody may be written as.
        /// </summary>
        readonly XmlSerializer _Serializer;

        readonly XmlSerializerNamespaces _SerializerNamespaces;

        /// <summary>
        /// Units known in memory, keyed by id. Every read and write of this dictionary goes through
        /// _Sync.
        /// </summary>
        readonly Dictionary<ulong, MelneRio.Collector.Foundation.Apus.Storage.Unit> _Units = new();

        readonly Object _Sync = new Object();

        /// <summary>
        /// Linked into each Start so Stop can cancel a start under way. Stop then swaps in a fresh
        /// source so later starts do not begin already canceled.
        /// </summary>
        CancellationTokenSource _Stop = new CancellationTokenSource();

        Boolean _Started;

        /// <summary>
        /// Held open with FileShare.None while started. A second storage on the same home folder
        /// keeps failing to open it and waits in Start until Stop disposes this handle.
        /// </summary>
        FileStream? _Guard;

        /// <summary>
        /// Highest id seen so far. At -1 the first Interlocked.Increment in Allocate hands out 0.
        /// Start raises it to the largest id on disk: files 3.unit and 10.unit give 10, so the next
        /// unit gets 11.
        /// </summary>
        long _LastId = -1;

        public Storage(TaskScheduler scheduler, String home)
            : base(scheduler, home)
        {
            // Declares UnitBody of Unit as a choice of elements. Each (Element, Type) pair from
            // Elements becomes an XmlElementAttribute, so a body of that type is written under
            // that element name and read back as that type.
            XmlAttributeOverrides _Overrides(XmlAttributeOverrides overrides)
            {
                overrides
                    .Add(_etUnit,
                         _emnUnitBody,
                         Elements
                         .Select(static tuple => new XmlElementAttribute(tuple.Item1, tuple.Item2))
                         .Aggregate(new XmlAttributes(),
                                static (attribures, element) =>
                                {
                                    attribures.XmlElements.Add(element);

                                    return attribures;
                                }));

                return overrides;
            }

            // Root element "unit" in the apus namespace, with no extra known types.
            _Serializer =
                new XmlSerializer(_etUnit,
                                  _Overrides(new XmlAttributeOverrides()),
                                  Array.Empty<Type>(),
                                  new XmlRootAttribute(_enUnit),
                                  _nsurnApus);

            // Maps the apus namespace to the empty prefix, so it is written as the default
            // namespace instead of under a generated prefix.
            _SerializerNamespaces =
                new XmlSerializerNamespaces(new[]
                {
                    new XmlQualifiedName(String.Empty, _nsurnApus)
                });
        }

        /// <summary>
        /// Pairs of element name and type allowed for UnitBody. It is read while the base
        /// constructor runs, so it must not depend on fields that a derived constructor sets.
        /// </summary>
        protected abstract (String Element, Type Type)[] Elements { get; }

        /// <summary>
        /// _Started is set only at the end of a successful start and cleared by Stop. IsStopped is
        /// its negation, so a start still in progress counts as stopped.
        /// </summary>
        public override sealed Boolean IsStarted => _Started;

        public override sealed Task Start() =>
            Start(CancellationToken.None);

        public override sealed Task Start(CancellationToken cancellation)
        {
            // The linked source cancels when either Stop fires _Stop or the caller's token is
            // canceled. It is passed as state so the continuation can dispose it once the start
            // ends.
            var _CancellationTokenSource =
                CancellationTokenSource.CreateLinkedTokenSource(_Stop.Token, cancellation);

            // StartNew returns a task wrapping the async _Start task. Unwrap follows the inner
            // task, so the continuation sees the real outcome of the start.
            return
                Task.Factory
                    .StartNew(source => _Start((source as CancellationTokenSource)!.Token),
                              _CancellationTokenSource,
                              _CancellationTokenSource.Token,
                              TaskCreationOptions.None,
                              _Scheduler)
                    .Unwrap()
                    .ContinueWith(static (start, source) =>
                                  {
                                      // Disposes the finished start task and the linked source. A
                                      // fault is rethrown as its AggregateException, so the task
                                      // returned by Start fails as well.
                                      using (start)
                                      using (source as CancellationTokenSource)
                                      {
                                          if (start.IsFaulted)
                                          {
                                              throw (start.Exception!);
                                          }
                                      }
                                  }, _CancellationTokenSource, CancellationToken.None, TaskContinuationOptions.None, _Scheduler);

            async Task _Start(CancellationToken cancellation)
            {
                try
                {
                    // This local shadows the field of the same name and holds the absolute form of
                    // the home path.
                    var _Home = await _GetHomeAsync(cancellation);

                    await _EnsureDirectoryExistsAsync(_Home, cancellation);

                    await _LockGuardAsync(Path.Combine(_Home, "storage.guard"), cancellation);

                    // Each file name without its extension is matched against optional spaces, a
                    // number and an optional bracketed name of letters and dots; "12[Job.Main]"
                    // yields id 12. A name that does not match leaves the id group empty, so
                    // TryParse fails and the file is skipped. Ids too large for Int64 are skipped
                    // the same way.
                    foreach (var unit in Directory.EnumerateFiles(_Home, "*.unit", SearchOption.TopDirectoryOnly)
                                                  .Select(static file => Path.GetFileNameWithoutExtension(file))
                                                  .ToList())
                    {
                        const String _Pattern = @"^(?:[\s]*)(?<id>\d+)(?:[\s]*)(?:(?:\[)(?<name>[a-zA-Z.]+)(?:\])){0,1}(?:[\s]*)$";

                        var _Match = System.Text.RegularExpressions.Regex.Match(unit, _Pattern);

                        var id = _Match.Groups["id"].Value;

                        var name = _Match.Groups["name"].Value;

                        if (Int64.TryParse(id, out var found) && found > _LastId)
                        {
                            _LastId = found;
                        }
                    }

                    foreach (var file in Directory.EnumerateFiles(_Home, "*.unit", SearchOption.TopDirectoryOnly))
                    {
                        var name = new FileInfo(file).Name;
                    }

                    // Reached only after the guard is locked and the id scan completes; any
                    // earlier exception leaves the storage reported as stopped.
                    _Started = true;
                }
                catch (Exception)
                {
                    throw;
                }
            }

            // Requires a rooted home path and throws InvalidOperationException otherwise. It then
            // resolves the path with GetFullPath on the scheduler, retrying every 15 seconds while
            // SecurityException is thrown. Cancelling the token ends the wait through Task.Delay's
            // TaskCanceledException.
            async Task<String> _GetHomeAsync(CancellationToken cancellation)
            {
                try
                {
                    if (!Path.IsPathRooted(_Home))
                    {
                        throw new InvalidOperationException("todo");
                    }
                }
                catch (ArgumentException)
                {
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }


                for (; ; )
                {
                    try
                    {
                        return await Task.Factory.StartNew(() => Path.GetFullPath(_Home), cancellation, TaskCreationOptions.None, _Scheduler);
                    }
                    catch (System.Security.SecurityException)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(15.0), cancellation);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            // Returns at once if the folder exists. Otherwise it retries creation every 15 seconds
            // on IOException or UnauthorizedAccessException until creation succeeds or the token
            // is canceled.
            async Task _EnsureDirectoryExistsAsync(String home, CancellationToken cancellation)
            {
                if (Directory.Exists(home))
                {
                    return;
                }

                for (; ; )
                {
                    try
                    {
                        await Task.Factory.StartNew(() => Directory.CreateDirectory(home), cancellation, TaskCreationOptions.None, _Scheduler);

                        break;
                    }
                    catch (IOException)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(15.0), cancellation);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(15.0), cancellation);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            // Opens or creates the guard file exclusively. While another holder keeps it open, the
            // open fails with IOException and the loop retries every 15 seconds, so Start can wait
            // indefinitely unless it is canceled.
            async Task _LockGuardAsync(String guard, CancellationToken cancellation)
            {
                for (; ; )
                {
                    try
                    {
                        _Guard = await Task.Factory.StartNew(() => { return System.IO.File.Open(guard, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); }, cancellation, TaskCreationOptions.None, _Scheduler);

                        break;
                    }
                    catch (IOException)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(15.0), cancellation);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(15.0), cancellation);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        public override sealed Boolean IsStopped => !_Started;

        public override sealed Task Stop() =>
            Stop(CancellationToken.None);

        /// <summary>
        /// Cancels a start under way and forgets the units; Start reads the home folder again.
        /// </summary>
        public override sealed Task Stop(CancellationToken cancellation) =>
            Task.Factory.StartNew(() =>
            {
                // Cancels any start in flight through its linked token. The source is then
                // replaced, because a canceled CancellationTokenSource cannot be reset.
                _Stop.Cancel();
                _Stop = new CancellationTokenSource();

                lock (_Sync)
                {
                    _Units.Clear();
                }

                // The next Start locks the guard file again.
                _Guard?.Dispose();
                _Guard = null;

                _Started = false;
            }, cancellation, TaskCreationOptions.None, _Scheduler);

        /// <summary>
        /// Counts only the units held in _Units, not the files in the home folder.
        /// </summary>
        public override Task<ulong> Count =>
            Task.Factory.StartNew(() => { lock (_Sync) return (ulong)_Units.Count; },
                                  CancellationToken.None, TaskCreationOptions.None, _Scheduler);

        /// <summary>
        /// An id that no unit has throws KeyNotFoundException.
        /// </summary>
        public override Task<MelneRio.Collector.Foundation.Apus.Storage.Unit> this[ulong id] =>
            Task.Factory.StartNew(() => { lock (_Sync) return _Units[id]; },
                                  CancellationToken.None, TaskCreationOptions.None, _Scheduler);

        /// <summary>
        /// Forgets the unit and deletes its file.
        /// </summary>
        public override Task Free(ulong id) =>
            Task.Factory.StartNew(() =>
            {
                lock (_Sync)
                {
                    _Units.Remove(id);
                }

                // File.Delete does nothing when the file is absent, so freeing an id that has no
                // file still completes.
                System.IO.File.Delete(Path.Combine(_Home, $"{id}.unit"));
            }, CancellationToken.None, TaskCreationOptions.None, _Scheduler);

        public override sealed Task<MelneRio.Collector.Foundation.Apus.Storage.Unit> Allocate()
        {
            return Task
                .Factory
                .StartNew(() =>
                {
                    // Each new unit takes the next free id. The body is a fixed resource with a fresh Guid
                    // each call.
                    var unit = new Unit((ulong)Interlocked.Increment(ref _LastId));

                    unit.UnitBody =
                        new MelneRio.Collector.Foundation.Apus.Local.Resource.Storage.Storage.Resource
                        {
                            Uid = Guid.NewGuid(),
                            Name = "Class.VBR.BS.Marnata.Job",
                            Body =
                                new MelneRio.Collector.Foundation.Apus.Local.Resource.Storage.Storage.Resource.Class
                                {
                                    Name = "Job",
                                },
                        };

                    // Every allocation writes to its own file, named after the unit id.
                    var path = Path.Combine(_Home, unit.Id + ".unit");

                    // CloseOutput makes disposing the writer close the file it opened. An existing
                    // file at the same path is overwritten.
                    using (var writer = XmlWriter.Create(path,
                                   new XmlWriterSettings
                                   {
                                       Indent = true,
                                       IndentChars = "  ",
                                       CloseOutput = true,
                                       Encoding = System.Text.Encoding.UTF8
                                   }))
                    {
                        // Writes a "unit" root element with the id attribute, and UnitBody under
                        // whichever element Elements assigns to the body's type. If that type has
                        // no entry in Elements, Serialize throws InvalidOperationException.
                        _Serializer
                            .Serialize(writer,
                                       unit,
                                       _SerializerNamespaces);

                        writer.Close();
                    }

                    return (MelneRio.Collector.Foundation.Apus.Storage.Unit)unit;
                });
        }

        [XmlTypeAttribute(_enUnit, Namespace = _nsurnApus)]
        public partial class Unit : MelneRio.Collector.Foundation.Apus.Storage.Unit, INamedField
        {
            /// <summary>
            /// Backs both Id and the serialized id attribute, so a deserialized unit reports the id
            /// stored in its file.
            /// </summary>
            ulong _Id;

            /// <summary>
            /// XmlSerializer needs this constructor to create the object; it then sets UnitId from
            /// the id attribute.
            /// </summary>
            public Unit()
            { }

            public Unit(ulong id)
            {
                _Id = id;
            }

            protected override Field Root { get; }
            public override ulong Id => _Id;

            public override UnitState State { get; }

            /// <summary>
            /// Only available when Root is an INamedField; otherwise reading it throws
            /// NotSupportedException.
            /// </summary>
            public String Name =>
               (Root is INamedField namedField)
               ? namedField.Name
               : throw new NotSupportedException("todo");

            [XmlAttribute("id")]
            public UInt64 UnitId
            {
                get
                {
                    return _Id;
                }

                set
                {
                    _Id = value;
                }
            }

            /// <summary>
            /// Typed as Object. The attribute overrides built in the storage constructor decide
            /// which element names and types it maps to.
            /// </summary>
            public Object UnitBody { get; set; }

            // A unit holds no link to its storage, so it cannot write itself; nothing in the build synchronizes one.
            public override Task<UnitState> Synchronize() => throw new NotSupportedException();

            public override Task<UnitState> Synchronize(CancellationToken cancellation) => throw new NotSupportedException();
        }

        protected abstract class Root : Field
        {
            public Root(Object body)
            {
            }
        }
    }
}

namespace MelneRio.Collector.Foundation.Apus.Resource
{
    /// <summary>
    /// Contract of a deployable resource. It is identified by Uid and Name, refined through
    /// indexers that each return a Resource, and turned into an Instance by Deploy or into a
    /// Descriptor by CreateDescriptor. Each asynchronous member has an overload that takes a
    /// CancellationToken.
    /// </summary>
    public abstract class Resource : IDeployable, IDescriptable
    {
        public abstract System.Guid Uid { get; }
        public abstract string Name { get; }
        public abstract Resource this[object parameter, object value] { get; }
        public abstract Resource this[object parameter, Func<Catalog, IDeployable> resource] { get; }
        public abstract Resource this[object @switch] { get; }
        public abstract T As<T>() where T : Resource;
        public abstract Task<Instance.Instance> Deploy();
        public abstract Task<Instance.Instance> Deploy(CancellationToken cancellation);
        /// <summary>
        /// The generic forms return the deployed instance typed as T, which must derive from
        /// Instance.
        /// </summary>
        public abstract Task<T> Deploy<T>() where T : Instance.Instance;
        public abstract Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;
        public abstract Task<Descriptor> CreateDescriptor();
        public abstract Task<Descriptor> CreateDescriptor(CancellationToken cancellation);
    }
}
