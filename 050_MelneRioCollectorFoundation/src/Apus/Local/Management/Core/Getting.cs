/*
 * Getting options: only the base Operation's context and timeout.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core
{
  internal class Getting : Operation
  {
    public Getting() : base() { }
  }
}
