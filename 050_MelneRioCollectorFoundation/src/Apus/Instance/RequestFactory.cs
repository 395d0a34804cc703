/*
 * An abstract fluent builder for requests. Every indexer returns a RequestFactory, so plain
 * parameters, parameter trees, sequences and switches can be chained before one of the Create
 * overloads produces the Request asynchronously. As<T> recasts the builder to a derived factory
 * type. The nested Tree pairs a Mapping, which resolves Accord entries by numeric id or by alias,
 * with a Panel, which resolves Parameter entries by id or by name.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Fluent;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Instance
{
    public abstract class RequestFactory : IParameter<RequestFactory>, IParameterSequence<RequestFactory>, ISwitch<RequestFactory>, ICreate<Request>
    {
        public abstract T As<T>() where T : RequestFactory;

        /// <summary>
        /// The tree and sequence overloads take a function that receives a node and returns the
        /// node to use, so nested values can be built inline.
        /// </summary>
        public abstract RequestFactory this[Object parameter, Func<Tree, Tree> tree] { get; }

        public abstract RequestFactory this[Object parameter, Object value] { get; }

        public abstract RequestFactory this[Object parameter, Func<Sequence, Sequence> sequence] { get; }

        public abstract RequestFactory this[Object @switch] { get; }

        public abstract Task<Request> Create();

        public abstract Task<Request> Create(CancellationToken cancellation);

        public abstract Task<Request> Create(TaskScheduler scheduler, CancellationToken cancellation);

        public abstract class Accord
        {
        }

        public abstract class Parameter
        {
        }

        public abstract class Tree : Fluent.Tree<Tree>
        {
            public abstract Mapping Mapping { get; }

            public abstract Panel Panel { get; }
        }

        public abstract class Mapping
        {
            public abstract Accord this[UInt32 id] { get; }

            public abstract Accord this[String alias] { get; }
        }

        public abstract class Panel
        {
            public abstract Parameter this[UInt32 id] { get; }

            public abstract Parameter this[String name] { get; }
        }
    }
}
