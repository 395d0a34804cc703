/*
 * Lets a type build a Descriptor asynchronously, with or without a cancellation token.
 */
namespace MelneRio.Collector.Foundation.Apus;

public interface IDescriptable
{
    System.Threading.Tasks.Task<Descriptor> CreateDescriptor();
    System.Threading.Tasks.Task<Descriptor> CreateDescriptor(System.Threading.CancellationToken cancellation);
}
