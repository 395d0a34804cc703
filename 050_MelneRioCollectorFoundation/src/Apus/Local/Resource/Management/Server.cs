/*
 * Management-side server resource that derives from the local resource Server (aliased RS) and
 * keeps its identity only in the uid and name handed to the base constructor. It overrides both
 * protected Deploy overloads that take a Server.Core, the three indexers (switch, parameter with
 * value, parameter with resource factory) and the four public Deploy overloads. Every one of those
 * bodies throws NotImplementedException, so an object can be constructed, but any configuration or
 * deployment through these members fails at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Resource;

using RS = MelneRio.Collector.Foundation.Apus.Local.Resource.Server;

namespace MelneRio.Collector.Foundation.Apus.Local.Resource.Management
{
    public class Server
        :
        RS
    {
        /// <summary>
        /// Forwards the identity unchanged to RS; this class stores nothing of its own.
        /// </summary>
        public Server(Guid uid, String name) : base(uid, name)
        {
        }

        protected override Task<Apus.Instance.Instance> Deploy(CancellationToken cancellation, Apus.Resource.Server.Core core)
        {
            throw new NotImplementedException("...");
        }

        protected override Task<T> Deploy<T>(CancellationToken cancellation, Apus.Resource.Server.Core core)
        {
            throw new NotImplementedException("...");
        }
        
        public override Apus.Resource.Resource this[object @switch]
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override Apus.Resource.Resource this[object parameter, object value]
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override Apus.Resource.Resource this[object parameter, Func<Apus.Catalog, Apus.Resource.IDeployable> resource]
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override Task<Apus.Instance.Instance> Deploy()
        {
            throw new NotImplementedException();
        }

        public override Task<Apus.Instance.Instance> Deploy(CancellationToken cancellation)
        {
            throw new NotImplementedException();
        }

        public override Task<T> Deploy<T>()
        {
            throw new NotImplementedException();
        }

        public override Task<T> Deploy<T>(CancellationToken cancellation)
        {
            throw new NotImplementedException();
        }
    }
}
