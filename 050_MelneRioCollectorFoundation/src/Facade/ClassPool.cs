/*
 * Keeps IClass items keyed by their Id in the inherited concurrent pool and exposes them through
 * IClassPool, handing deployment and failed lookups to the optional Policy. Without a Policy,
 * Deploy throws NotSupportedException and an unknown id throws HResultException with
 * ErrorCode.NotFound.
 */
using System.Collections;
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade
{
    public class ClassPool : ItemPool<Guid, IClass>, IClassPool
    {
        public Guid Uid { get; init; } = Guid.Parse("{6E153DB7-513A-4A74-AC82-02E479FBB128}");

        public string Name { get; init; } = "ClassPool";

        public IClassPoolPolicy? Policy { get; init; }

        protected override Guid ItemToKey(IClass item) => item.Id;

        EDeploymentTarget IDeploymentTarget.TargetType => EDeploymentTarget.ClassPool;

        object IDeploymentTarget.Deploy(object? resource, IDeploymentData? data)
            => Policy?.DeployClass(resource, data) ?? throw new NotSupportedException();

        IClass IClassPool.this[Guid id] => At(id);

        IEnumerator IClassPool.GetEnumerator() => GetEnumerator();

        private IClass At(Guid id)
        {
            // AtFailure runs only on a miss, and if it returns null the NotFound exception is
            // still thrown.
            return TryGetItem(id, out var item) ?
                item :
                Policy?.AtFailure(id) ?? throw new HResultException($"Class[{id}] not found", ErrorCode.NotFound);
        }
    }
}
