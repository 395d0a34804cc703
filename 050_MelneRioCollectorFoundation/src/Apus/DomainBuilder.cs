/*
 * Declares a fluent builder whose indexers each return a builder. Parameters, catalog-resolved
 * resources and switches therefore chain until Apply asynchronously yields a Domain.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class DomainBuilder
{
    public abstract Task<Domain> Apply(CancellationToken cancellation);
    public abstract DomainBuilder this[Object parameter, Object value] { get; }
    public abstract DomainBuilder this[Object parameter, Func<Catalog, Resource.Resource> resource] { get; }
    public abstract DomainBuilder this[Object @switch] { get; }
}
