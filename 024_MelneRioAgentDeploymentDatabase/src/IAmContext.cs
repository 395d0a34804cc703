/*
 * Pairs a context with disposal; covariance lets derived contexts stand in for base ones.
 */
namespace MelneRio.Agent.Deployment.Database;

public interface IAmContext<out TContext> : IDisposable, IAsyncDisposable
{
    TContext Context { get; }
}
