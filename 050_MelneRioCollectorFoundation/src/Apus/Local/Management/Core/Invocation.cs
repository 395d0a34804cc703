/*
 * Invocation options: only the base Operation's context and timeout.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core
{
  internal class Invocation : Operation
  {
    public Invocation() : base() { }
  }
}
