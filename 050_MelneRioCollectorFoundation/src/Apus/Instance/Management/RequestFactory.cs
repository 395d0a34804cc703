/*
 * Records request settings in memory: the indexers store parameters by key, with the last write
 * winning, and switches in a set, each returning this factory so calls can chain. Create starts a
 * task on the given scheduler, TaskScheduler.Default unless one is passed, that builds a new
 * Request with its parameterless constructor. The recorded settings stay readable through the
 * Parameters and Switches properties. The nested abstract classes describe a query-shaped chain of
 * steps, from Define through Select, From and Where to Create, with no implementation here.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Instance.Management;

public class RequestFactory : global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory
{
    /// <summary>
    /// Keyed by the parameter object; a second value for the same key replaces the first.
    /// </summary>
    private readonly Dictionary<object, object> Parameters_ = new();
    /// <summary>
    /// A set, so adding the same switch twice keeps a single entry.
    /// </summary>
    private readonly HashSet<object> Switches_ = new();

    /// <summary>
    /// The parameters and switches set so far, by the object that names them.
    /// </summary>
    public IReadOnlyDictionary<object, object> Parameters => Parameters_;

    /// <summary>
    /// Returns the set itself as a read-only view, so it reflects switches added later.
    /// </summary>
    public IReadOnlyCollection<object> Switches => Switches_;

    /// <summary>
    /// Casts this factory to T, throwing InvalidCastException when it is not one.
    /// </summary>
    public override T As<T>() => this as T ?? throw new InvalidCastException();

    /// <summary>
    /// The indexers record a parameter (a value, a tree or a sequence builder) or a switch and return this factory.
    /// </summary>
    public override Apus.Instance.RequestFactory this[object parameter, Func<Tree, Tree> tree] => Set(parameter, tree);

    public override Apus.Instance.RequestFactory this[object parameter, object value] => Set(parameter, value);

    public override Apus.Instance.RequestFactory this[object parameter, Func<Fluent.Sequence, Fluent.Sequence> sequence] => Set(parameter, sequence);

    /// <summary>
    /// The getter records the switch, so reading factory[x] is how a switch is set.
    /// </summary>
    public override Apus.Instance.RequestFactory this[object @switch]
    {
        get
        {
            Switches_.Add(@switch);
            return this;
        }
    }

    /// <summary>
    /// Example: factory["a", 1]["a", 2] leaves a single entry, "a" mapped to 2.
    /// </summary>
    private RequestFactory Set(object parameter, object value)
    {
        Parameters_[parameter] = value;
        return this;
    }

    /// <summary>
    /// Defaults to no cancellation, and the next overload then defaults to TaskScheduler.Default.
    /// </summary>
    public override Task<Apus.Request> Create() => Create(CancellationToken.None);

    public override Task<Apus.Request> Create(CancellationToken cancellation) => Create(TaskScheduler.Default, cancellation);

    /// <summary>
    /// If the token is cancelled before the task starts, StartNew ends the task cancelled without
    /// building the Request.
    /// </summary>
    public override Task<Apus.Request> Create(TaskScheduler scheduler, CancellationToken cancellation) =>
        Task.Factory.StartNew<Apus.Request>(() => new Request(), cancellation, TaskCreationOptions.None, scheduler);

    /// <summary>
    /// Start of the abstract query chain: the Define overloads return this step so they can chain,
    /// and Select moves on to the next step.
    /// </summary>
    public abstract class _Hub
    {
        public abstract _Hub Define(uint id, string name);

        public abstract _Hub Define(uint id, object @default);

        public abstract _Hub Define(uint id, Type type);

        public abstract _Select Select();
    }

    public abstract class _Select
    {
        public abstract _Select Id(string name, uint id);

        public abstract _Select Alias(uint id, string alias);

        public abstract _Select Type(uint id, Type type);

        public abstract _From From();
    }

    /// <summary>
    /// From step: the chain can end here with Create or go on to Where.
    /// </summary>
    public abstract class _From
    {
        public abstract _From Table(string name);

        public abstract _Where Where();

        public abstract Task<Request> Create();

        public abstract Task<Request> Create(CancellationToken cancellation);
    }

    /// <summary>
    /// The Where step branches into a single equality or an open expression.
    /// </summary>
    public abstract class _Where
    {
        public abstract _Equality<_EqualityEnd> Equality();

        public abstract _Expression Conjunction();
    }

    /// <summary>
    /// Left leads to a right-side step whose Right returns X, so the type argument fixes where the
    /// chain continues; Where uses _EqualityEnd.
    /// </summary>
    public abstract class _Equality<X>
    {
        public abstract _EqualityRight<X> Left<T>(T value);

        public abstract _EqualityRight<X> Left(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Panel, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Parameter> parameter);

        public abstract _EqualityRight<X> Left(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Mapping, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Accord> mapping);
    }

    public abstract class _EqualityRight<X>
    {
        public abstract X Right<T>(T value);

        public abstract X Right(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Panel, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Parameter> parameter);

        public abstract X Right(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Mapping, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Accord> mapping);
    }

    public abstract class _EqualityEnd
    {
        public abstract Task<Request> Create();

        public abstract Task<Request> Create(CancellationToken cancellation);
    }

    /// <summary>
    /// Expression steps return this same type, so calls chain until Create ends the chain.
    /// </summary>
    public abstract class _Expression
    {
        public abstract _Expression Left<T>(T value);

        public abstract _Expression Left(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Panel, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Parameter> parameter);

        public abstract _Expression Left(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Mapping, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Accord> mapping);

        public abstract _Expression Right<T>(T value);

        public abstract _Expression Right(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Panel, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Parameter> parameter);

        public abstract _Expression Right(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Mapping, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Accord> mapping);

        public abstract _Expression Next(object value);

        public abstract _Expression Next<T>(T value);

        public abstract _Expression Next(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Panel, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Parameter> parameter);

        public abstract _Expression Next(Func<global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Mapping, global::MelneRio.Collector.Foundation.Apus.Instance.RequestFactory.Accord> mapping);

        public abstract Task<Request> Create();

        public abstract Task<Request> Create(CancellationToken cancellation);
    }
}
