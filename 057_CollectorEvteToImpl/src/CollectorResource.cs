/*
 * Holds a resource's identifier, name and value, set once by the constructor and exposed read-only
 * through the resource interface.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
    [Guid("D9A741BA-8DFC-42A6-8A86-C0AEB5939110")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    internal class CollectorResource : IResource
    {
        public CollectorResource(Guid i_Uid, string i_Name, object i_Value)
        {
            this.Uid = i_Uid;
            this.Name = i_Name;
            this.Resource = i_Value;
        }

        public Guid Uid
        {
            get; private set;
        }

        public string Name
        {
            get; private set;
        }

        public object Resource
        {
            get; private set;
        }

        /// <summary>
        /// Deployment is not supported, so this type only carries the stored values; every call
        /// throws NotSupportedException.
        /// </summary>
        public object Deploy(IDeploymentTarget target, IDeploymentData data)
        {
            throw new NotSupportedException();
        }
    }
}
