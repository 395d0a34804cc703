/*
 * An Individual producer whose uid and name come from its caller; its CreateResource throws
 * NotImplementedException, so resolving it fails.
 */
using System;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Producer
{
    using IResource = Apus.Resource.Resource;

    internal class Server
        :
        Individual
    {
        public Server(Collector collector, Guid uid, string name) : base(collector, uid, name)
        {
        }

        protected override IResource CreateResource()
        {
            throw new NotImplementedException();
        }
    }
}
