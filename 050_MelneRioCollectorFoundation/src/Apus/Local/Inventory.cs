/*
 * Keeps a reference-counted registry of instances keyed by numeric id, behind a facade that
 * refuses most calls until it has been started. The public Inventory class forwards to a nested
 * Storage. Storage issues ids, reusing freed ones before minting new ones. It wraps each inserted
 * instance in a Unit whose count starts at 1, adds a reference on every lookup by id or
 * descriptor, and removes a reference on Free. When the count reaches zero, the instance's own
 * Free is called, its entry is removed and its id is pushed back for reuse. Storage work runs as
 * tasks on the collector's scheduler, and all dictionary access is done under one lock. The only
 * name-based lookup served is the built-in log manager, which the public by-name getters allow
 * even before Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace MelneRio.Collector.Foundation.Apus.Local
{
    #region Implementation

    #region Inventory

    /// <summary>
    /// Start and Stop only flip a flag; every by-id, descriptor and explicit-interface call checks
    /// that flag and throws InvalidOperationException while it is false.
    /// </summary>
    public class Inventory : Apus.Inventory, IStartable, IStoppable, IInventory
    {
        #region Inventory

        /// <summary>
        /// Holds all registry state and is reachable only through the outer class, since its
        /// members are explicit IInventory implementations plus GetSync.
        /// </summary>
        private class Storage : IInventory
        {
            #region Static

            /// <summary>
            /// The count is the number of outstanding references; the initial 1 stands for the
            /// reference held by whoever inserted the instance.
            /// </summary>
            private class Unit
            {
                #region Construction

                public Unit(Apus.Instance.Instance instance)
                {
                    Instance_ = instance;

                    Count_ = 1u;
                }

                #endregion


                #region Operations

                private Unit Increase()
                {
                    ++Count_;

                    return this;
                }

                /// <summary>
                /// Handlers subscribed to Events run synchronously inside this call when the count
                /// hits zero, so they run while the caller still holds any lock it took.
                /// </summary>
                private Unit Decrease()
                {
                    --Count_;

                    if (Count_ == 0u)
                    {
                        Events?.Invoke(this, new UnitFreed());
                    }

                    return this;
                }

                #endregion


                #region Properties

                public Apus.Instance.Instance Instance { get { return Instance_; } }

                public ulong Count { get { return Count_; } }

                #endregion


                #region Events

                public event EventHandler<UnitEvent> Events;

                #endregion


                #region Fields

                private readonly Apus.Instance.Instance Instance_;

                private ulong Count_;

                #endregion


                #region Interface

                /// <summary>
                /// Unit is a class, so "unit++" on a local variable changes the same object stored
                /// in the dictionary; the local is simply reassigned to that same reference.
                /// </summary>
                public static Unit operator++(Unit unit) => unit.Increase();

                public static Unit operator--(Unit unit) => unit.Decrease();

                #endregion


                #region Conversion

                /// <summary>
                /// Lets Insert add a bare instance to the Unit dictionary, which wraps it in a
                /// fresh Unit with a count of 1.
                /// </summary>
                public static implicit operator Unit(Apus.Instance.Instance instance) => new Unit(instance);

                #endregion
            }


            /// <summary>
            /// UnitFreed is the only event type raised; handlers pattern-match on it.
            /// </summary>
            private abstract class UnitEvent
            {
                #region Construction
                
                protected UnitEvent() { }

                #endregion
            }


            private class UnitFreed: UnitEvent
            {
                #region Construction

                public UnitFreed() { }

                #endregion
            }

            #endregion


            #region Construction

            public Storage(Collector collector, TaskScheduler scheduler)
            {
                _Collector = collector;

                _Scheduler = scheduler;

                // Built once per Storage and served by name only, so it never enters Instances_
                // and has no reference count.
                _LogManager = new MelneRio.Collector.Foundation.Apus.Local.Log.LogManager(Guid.Empty, 0);
            }

            #endregion


            #region Implicit

            #region Operations

            /// <summary>
            /// Recycled ids are preferred in LIFO order; the counter starts at 0, so the first
            /// minted id is 1. Example: ids 1, 2 and 3 are taken and 2 is freed, so the next Take
            /// returns 2 and the one after returns 4.
            /// </summary>
            private Task<ulong> Take(CancellationToken cancellation) => Task.Factory.StartNew(() =>
            {
                ulong id;

                if (Free_.TryPop(out id) == false)
                {
                    id = Convert.ToUInt64(Interlocked.Increment(ref Last_));
                }

                return id;

            }, cancellation, TaskCreationOptions.None, _Scheduler);

            /// <summary>
            /// The duplicate check runs on the caller's thread apart from the add, so two inserts
            /// racing on one id can both pass it; Dictionary.Add then throws inside the task.
            /// </summary>
            private Task Insert(ulong id, Apus.Instance.Instance @object, CancellationToken cancellation)
            {
                // A duplicate id is rejected here by a synchronous throw to the caller, not by a
                // faulted task.
                lock (Guard_)
                {
                    if (Instances_.ContainsKey(id) == true)
                    {
                        throw new ArgumentException($"An instance with specified identifier '{id}' already exists.");
                    }
                }

                return Task.Factory.StartNew(() =>
                {
                    lock (Guard_)
                    {
                        // Thanks to the implicit conversion, this stores a new Unit with a count
                        // of 1.
                        Instances_.Add(id, @object);
                    }

                }, cancellation, TaskCreationOptions.None, _Scheduler);
            }

            /// <summary>
            /// Removes one reference and returns true only when that was the last one. An unknown
            /// id makes the indexer throw KeyNotFoundException, which faults the task.
            /// </summary>
            private Task<bool> Free(ulong id, CancellationToken cancellation) => Task.Factory.StartNew(() =>
            {
                lock (Guard_)
                {
                    Unit unit = Instances_[id];

                    // Raised synchronously by the decrement below while Guard_ is still held, so
                    // removal and id recycling happen atomically with the count reaching zero.
                    void OnFreed(object sender, UnitEvent @event)
                    {
                        switch (@event)
                        {
                            case UnitFreed _:
                                try
                                {
                                    // Only instances implementing IInstance are told to free
                                    // themselves. Any exception they throw is swallowed, and the
                                    // finally still removes the entry and recycles the id.
                                    if (Instances_[id].Instance is Instance.IInstance instance)
                                    {
                                        instance.Free();
                                    }
                                }
                                catch (Exception)
                                {
                                    //... doesn't matter
                                }
                                finally
                                {
                                    Instances_.Remove(id);
                                    Free_.Push(id);
                                }
                                break;
                        }
                    }


                    // Subscribed only for this one decrement and removed in finally, so no handler
                    // stays attached to a unit that other calls may decrement later.
                    unit.Events += OnFreed;
                    try
                    {
                        Unit _ = --unit;
                        //... call event handler
                    }
                    finally
                    {
                        unit.Events -= OnFreed;
                    }

                    // Example: an instance fetched once after insertion has a count of 2. The
                    // first Free leaves 1 and returns false; the second Free reaches 0, removes
                    // the entry, recycles the id and returns true.
                    return unit.Count == 0u;
                }

            }, cancellation, TaskCreationOptions.None, _Scheduler);

            /// <summary>
            /// Only the log manager name is recognised, and any other name throws ArgumentException
            /// synchronously. Name lookups never change reference counts.
            /// </summary>
            private Task<Apus.Instance.Instance> Get(string name, CancellationToken cancellation)
            {
                if (name == _LogManagerName)
                {
                    return Task.Factory.StartNew<Apus.Instance.Instance>(() =>
                    {
                        return _LogManager;
                    });
                }

                throw new ArgumentException();
            }

            private Task<T> Get<T>(string name, CancellationToken cancellation) where T: Apus.Instance.Instance
            {
                if (name == _LogManagerName)
                {
                    return Task.Factory.StartNew(() =>
                    {
                        // If the log manager is not a T, the task completes with null rather than
                        // faulting.
                        return _LogManager as T;
                    });
                }

                throw new ArgumentException();
            }

            /// <summary>
            /// Synchronous counterpart of Get&lt;T&gt; by name; an unknown name throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            public T GetSync<T>(string name) where T : Apus.Instance.Instance
            {
                if (name == _LogManagerName)
                {
                    return _LogManager as T;
                }

                throw new ArgumentOutOfRangeException(nameof(name), name, "Invalid inventory item name");
            }

            /// <summary>
            /// The id is checked before queueing, so an unknown id throws to the caller
            /// immediately. It is checked again inside the task because the entry can be freed in
            /// between. Each successful call adds one reference that should be paired with a Free.
            /// </summary>
            private Task<Apus.Instance.Instance> Get(ulong id, CancellationToken cancellation)
            {
                lock (Guard_)
                {
                    if (Instances_.ContainsKey(id) == false)
                    {
                        throw new ArgumentOutOfRangeException(_WrongId());
                    }
                }

                return Task.Factory.StartNew(() =>
                {
                    lock (Guard_)
                    {
                        if (Instances_.TryGetValue(id, out Unit unit) == false)
                        {
                            throw new ArgumentOutOfRangeException(_WrongId());
                        }

                        unit++;

                        return unit.Instance;
                    }

                }, cancellation, TaskCreationOptions.None, _Scheduler);


                string _WrongId() => "There is no an instance with specified identifier.";
            }

            private Task<Apus.Instance.Instance> Find(Descriptor descriptor, CancellationToken cancellation) => Task.Factory.StartNew(() =>
            {
                lock (Guard_)
                {
                    Apus.Instance.Instance result = null;

                    if (Instances_.Count > 0u)
                    {
                        // The first match in dictionary enumeration order wins, and that match
                        // gains a reference.
                        Unit unit = Instances_.Values.FirstOrDefault(unit => unit.Instance.Descriptor.Equals(descriptor));
                        if (unit != null)
                        {
                            unit++;
                            result = unit.Instance;
                        }
                    }
                    else
                    {
                        result = null;
                    }

                    return result;
                }

            }, cancellation, TaskCreationOptions.None, _Scheduler);

            #endregion


            #region IInventory

            /// <summary>
            /// Overloads without a token pass CancellationToken.None; each pair shares one private
            /// implementation.
            /// </summary>
            Task<ulong> IInventory.Take() => Take(CancellationToken.None);

            Task<ulong> IInventory.Take(CancellationToken cancellation) => Take(cancellation);


            Task IInventory.Insert(ulong id, Apus.Instance.Instance @object) => Insert(id, @object, CancellationToken.None);

            Task IInventory.Insert(ulong id, Apus.Instance.Instance @object, CancellationToken cancellation) => Insert(id, @object, cancellation);


            Task<bool> IInventory.Free(ulong id) => Free(id, CancellationToken.None);

            Task<bool> IInventory.Free(ulong id, CancellationToken cancellation) => Free(id, cancellation);


            Task<Apus.Instance.Instance> IInventory.Get(string name) => Get(name, CancellationToken.None);

            Task<T> IInventory.Get<T>(string name) => Get<T>(name, CancellationToken.None);
             

            Task<Apus.Instance.Instance> IInventory.Get(string name, CancellationToken cancellation) => Get(name, cancellation);

            Task<T> IInventory.Get<T>(string name, CancellationToken cancellation) => Get<T>(name, cancellation);


            Task<Apus.Instance.Instance> IInventory.Get(ulong id) => Get(id, CancellationToken.None);

            Task<Apus.Instance.Instance> IInventory.Get(ulong id, CancellationToken cancellation) => Get(id, cancellation);


            Task<Apus.Instance.Instance> IInventory.Find(Descriptor descriptor) => Find(descriptor, CancellationToken.None);

            Task<Apus.Instance.Instance> IInventory.Find(Descriptor descriptor, CancellationToken cancellation) => Find(descriptor, cancellation);

            #endregion
            #endregion


            #region Fields

            private readonly Collector _Collector;

            private readonly TaskScheduler _Scheduler;

            private long Last_ = 0;

            private readonly object Guard_ = new object();

            private readonly ConcurrentStack<ulong> Free_ = new ConcurrentStack<ulong>();

            private readonly Dictionary<ulong, Unit> Instances_ = new Dictionary<ulong, Unit>();

            #endregion


            #region Build-in instances

            private const string _LogManagerName = BuildinInstances.LogManagerName;

            private readonly Log.LogManager _LogManager;

            #endregion
        }
        #endregion


        #region Build-in instances

        private static class BuildinInstances
        {
            #region Constants

            /// <summary>
            /// Storage compares requested names with this to serve its log manager, and
            /// IsStartedRequired uses it to exempt that name from the started check.
            /// </summary>
            public const string LogManagerName = "Log.Manager";

            #endregion


            #region Collections

            public static readonly string[] Names = new string[]
            {
                "Log.Manager"
            };

            #endregion
        }

        #endregion

        #region Construction

        public Inventory(Collector collector)
        {
            _Collector = collector;

            // Storage tasks and Start/Stop are queued on the same collector scheduler.
            _Storage = new Storage(_Collector, _Collector.Scheduler);
        }

        #endregion


        #region Get

        /// <summary>
        /// Callers pass false only after applying their own started rule, such as the log-manager
        /// exemption.
        /// </summary>
        IInventory GetInventory(bool check = true)
        {
            if(check == true)
            {
                if (IsStarted == false)
                {
                    throw new InvalidOperationException("");
                }
            }

            return _Storage;
        }

        /// <summary>
        /// Only the log manager may be fetched by name before Start.
        /// </summary>
        bool IsStartedRequired(string name) => name != BuildinInstances.LogManagerName;

        #region Base

        /// <summary>
        /// Any name other than the log manager passes the started check but is then rejected by
        /// Storage.
        /// </summary>
        public override Task<Apus.Instance.Instance> Get(string name)
        {
            if (IsStartedRequired(name) == true)
            {
                if (IsStarted == false)
                {
                    throw new InvalidOperationException("The Inventory has not been started yet.");
                }
            }

            // The started rule has been applied above, so the unchecked GetInventory is used.
            return GetInventory(false).Get(name);
        }

        public override Task<T> Get<T>(string name)
        {
            if(IsStartedRequired(name) == true)
            {
                if (IsStarted == false)
                {
                    throw new InvalidOperationException("The Inventory has not been started yet.");
                }
            }

            Task<T> instance = GetInventory(false).Get<T>(name);
            if(instance == null)
            {
                throw new InvalidOperationException($"The instance with '{name}' name is not of type '{typeof(T)}'.");
            }

            return instance;
        }

        #endregion
        #region Inventory

        public override T GetSync<T>(string name)
        {
            if(IsStartedRequired(name) == true)
            {
                if (IsStarted == false)
                {
                    throw new InvalidOperationException("The Inventory has not been started yet.");
                }
            }

            return GetInventory(false).GetSync<T>(name);
        }

        #endregion


        #region Base

        public override Task<T> Get<T>(ulong id)
        {
            if (IsStarted == false)
            {
                throw new InvalidOperationException("The Inventory has not been started yet.");
            }

            // The result is checked once the lookup completes; a mismatch releases the added
            // reference and faults the task.
            Task<T> instance = CastInstance<T>(id, GetInventory().Get(id));
            if (instance == null)
            {
                throw new InvalidOperationException($"The instance with '{id}' identifier is not of type '{typeof(T)}'.");
            }

            return instance;
        }

        /// <summary>
        /// Because this method is async, both a lookup failure (unknown id) and the type-mismatch
        /// exception show up as a faulted task, not as a synchronous throw. The release uses the
        /// unchecked GetInventory because the started rule was applied by the caller.
        /// </summary>
        private async Task<T> CastInstance<T>(ulong id, Task<Apus.Instance.Instance> task)
        {
            Apus.Instance.Instance result = await task;
            if (result is T instance)
            {
                return instance;
            }

            await GetInventory(false).Free(id);
            throw new InvalidOperationException($"The instance with '{id}' identifier is not of type '{typeof(T)}'.");
        }

        public override Task<Apus.Instance.Instance> Get(ulong id)
        {
            if (IsStarted == false)
            {
                throw new InvalidOperationException("The Inventory has not been started yet.");
            }

            return GetInventory().Get(id);
        }

        #endregion
        #region Inventory

        /// <summary>
        /// Removes one reference. The Task&lt;bool&gt; from Storage is exposed as a plain Task, so
        /// callers cannot see whether the instance was actually freed.
        /// </summary>
        public override Task Free(ulong id)
        {
            if (IsStarted == false)
            {
                throw new InvalidOperationException("The Inventory has not been started yet.");
            }

            return GetInventory().Free(id);
        }

        #endregion
        #endregion

        #region Find

        public override Task<IEnumerable<ulong>> Find(Descriptor descriptor) => Find(descriptor, CancellationToken.None);

        /// <summary>
        /// The id of the instance whose descriptor equals the given one (adding a reference to it), or none.
        /// </summary>
        public override async Task<IEnumerable<ulong>> Find(Descriptor descriptor, CancellationToken cancellation)
        {
            // Uses the checked GetInventory, so this throws before Start. The reference added to a
            // match should later be released with Free on the returned id.
            var instance = await GetInventory().Find(descriptor, cancellation);

            // Yields zero or one id, e.g. an empty array when no descriptor matches, or a
            // single-element array holding the match's Id.
            return instance is null ? Array.Empty<ulong>() : new[] { instance.Id };
        }

        #endregion


        #region IStartable

        public bool IsStarted { get { return _Started; } }

        public Task Start() => Start(CancellationToken.None);

        /// <summary>
        /// The flag is set inside a task on the collector's scheduler, so IsStarted stays false
        /// until that task has run; await it before using the inventory.
        /// </summary>
        public Task Start(CancellationToken cancellation)
        {
            return Task.Factory.StartNew(() =>
            {
                _Started = true;

            }, cancellation, TaskCreationOptions.None, _Collector.Scheduler);
        }
        #endregion
        #region IStoppable

        /// <summary>
        /// Derived from the same flag, so a new inventory reports IsStarted false and IsStopped
        /// true.
        /// </summary>
        public bool IsStopped { get { return _Started == false; } }

        public Task Stop() => Stop(CancellationToken.None);

        public Task Stop(CancellationToken cancellation)
        {
            return Task.Factory.StartNew(() =>
            {
                // Stopping only clears the flag; registered instances and their counts are left
                // untouched.
                _Started = false;

            }, cancellation, TaskCreationOptions.None, _Collector.Scheduler);
        }

        #endregion
        #region IInventory

        /// <summary>
        /// All explicit interface members go through the checked GetInventory, so here even the log
        /// manager name needs Start, unlike the public by-name getters.
        /// </summary>
        Task<ulong> IInventory.Take() => GetInventory().Take();

        Task<ulong> IInventory.Take(CancellationToken cancellation) => GetInventory().Take(cancellation);


        Task<bool> IInventory.Free(ulong id) => GetInventory().Free(id);

        Task<bool> IInventory.Free(ulong id, CancellationToken cancellation) => GetInventory().Free(id, cancellation);


        Task IInventory.Insert(ulong id, Apus.Instance.Instance instance) => GetInventory().Insert(id, instance);

        Task IInventory.Insert(ulong id, Apus.Instance.Instance instance, CancellationToken cancellation) => GetInventory().Insert(id, instance, cancellation);


        Task<Apus.Instance.Instance> IInventory.Get(string name) => GetInventory().Get(name);

        Task<T> IInventory.Get<T>(string name) => GetInventory().Get<T>(name);


        Task<Apus.Instance.Instance> IInventory.Get(string name, CancellationToken cancellation) => GetInventory().Get(name, cancellation);

        Task<T> IInventory.Get<T>(string name, CancellationToken cancellation) => GetInventory().Get<T>(name, cancellation);


        Task<Apus.Instance.Instance> IInventory.Get(ulong id) => GetInventory().Get(id);

        Task<Apus.Instance.Instance> IInventory.Get(ulong id, CancellationToken cancellation) => GetInventory().Get(id, cancellation);


        Task<Apus.Instance.Instance> IInventory.Find(Descriptor descriptor) => GetInventory().Find(descriptor);

        Task<Apus.Instance.Instance> IInventory.Find(Descriptor descriptor, CancellationToken cancellation) => GetInventory().Find(descriptor, cancellation);

        #endregion


        #region Fields 

        private readonly Collector _Collector;

        private readonly Storage _Storage;

        private bool _Started = false;

        #endregion
    }

    #endregion
    #region Outcome

    /// <summary>
    /// Represents local outcome.
    /// </summary>
    public class Outcome : Apus.Outcome
    {

        #region Construction

        /// <summary>
        /// Create an instance of <see cref="Outcome"/> class.
        /// </summary>
        /// <param name="status">Outcome status.</param>
        /// <param name="exception">An exception if any.</param>
        public Outcome(OutcomeKind status, Exception exception)
        {
            Kind = status;

            Exception_ = exception;
        }

        /// <summary>
        /// Create an instance of <see cref="Outcome"/> class.
        /// </summary>
        /// <param name="status">Outcome status.</param>
        public Outcome(OutcomeKind status) 
        {
            // Without an exception argument, Exception_ stays null and TryGetException returns
            // false.
            Kind = status;
        }

        #endregion
        #region Operations

        /// <summary>
        /// A status of the outcome.
        /// </summary>
        public override OutcomeKind Kind { get; }

        /// <summary>
        /// An exception if any.
        /// </summary>
        /// <param name="exception">An exception if any - null otherwise.</param>
        /// <returns>A value indicating if an exception exists.</returns>
        public override bool TryGetException(out Exception exception)
        {
            // Assigns the out parameter first and then tests it, so exception is null exactly when
            // the method returns false.
            return (exception = Exception_) != null;
        }

        #endregion
        #region Fields

        private readonly Exception Exception_;

        #endregion
    }

    #endregion
    #region Source

    /// <summary>
    /// Represents an event source.
    /// </summary>
    public class Source : Apus.Source
    {
        #region Construction

        /// <summary>
        /// Create an instance of <see cref="Source"/> class.
        /// </summary>
        public Source() {}

        #endregion
    }

    #endregion
    #endregion
}
