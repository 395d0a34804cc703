/*
 * An abstract instance that builds its requests through a RequestFactory.
 */
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Instance
{
    public abstract class Server : Instance
    {
        public abstract RequestFactory Factory { get; }
    }
}
