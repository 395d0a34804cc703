/*
 * Deploys a descriptable resource to an Instance asynchronously, with cancellable overloads and
 * generic ones that narrow the result to an Instance subtype.
 */
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus.Resource;

using T1 = Task<Instance.Instance>;
using T2 = Task<Instance.Instance>;

public interface IDeployable : IDescriptable {
  T1 Deploy();
  T2 Deploy(CancellationToken cancellation);
  Task<T> Deploy<T>() where T : Instance.Instance;
  Task<T> Deploy<T>(CancellationToken cancellation) where T : Instance.Instance;
}
