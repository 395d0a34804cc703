/*
 * A concrete management Server. Factory is expression-bodied, so every read constructs a new
 * RequestFactory, and settings applied to one factory are not visible through a later read.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Resource;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Instance.Management
{
    public class Server : Apus.Instance.Server
    {
        public Server()
        {

        }

        public override UInt64 Id => throw new NotImplementedException();

        public override Guid Origin { get; }

        public override Descriptor Descriptor { get; }

        public override Apus.Instance.RequestFactory Factory => new RequestFactory();

        public override Task<Descriptor> CreateDescriptor()
        {
            throw new NotImplementedException();
        }

        public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
        {
            throw new NotImplementedException();
        }
    }
}
