/*
 * Stores resources by string id in a pool that allows replacement, so adding an id again
 * overwrites the earlier resource. Add wraps the value in a CollectorResource, At looks it up and
 * Remove drops it. Event subscription, enumeration, and load, merge and save all throw
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using MelneRio.Collector;

namespace Collector.EvteTo.Impl
{
    [Guid("2573861B-5558-41B7-8180-7AC7ED16023A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    internal class ResourcePool : PoolBase<string, CollectorResource>, IResourcePool
    {
        public event ResourceAddedDelegate ResourceAdded
        {
            add
            {
                throw new NotSupportedException();
            }

            remove
            {
                throw new NotSupportedException();
            }
        }

        public event ResourceRemovedDelegate ResourceRemoved
        {
            add
            {
                throw new NotSupportedException();
            }

            remove
            {
                throw new NotSupportedException();
            }
        }

        public ResourcePool()
            : base(true)
        { }

    #region IResourcePool

        public IResource Add(string id, object value)
        {            
            // The id doubles as the resource name. The Uid is always Guid.Empty, so resources are
            // told apart only by id.
            var resource = new CollectorResource(Guid.Empty, id, value);
            return createImpl(id, resource);
        }

        public IResource At(string id)
        {
            try
            {
                // Any lookup failure, such as an unknown id, is rethrown as a plain Exception
                // naming the id, with the original as the inner exception.
                return this[id];
            }
            catch (Exception ex)
            {
                throw new Exception($"Failed to get resource {id} ({ex.Message})", ex);
            }
        }

        public void Remove(string id)
        {
            // Unknown ids are ignored without error.
            remove(id);
        }

        #endregion

        #region IEnumerable

        public IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IResourcePool2

        public void Load(string path)
        {
            throw new NotSupportedException();
        }

        public void Merge(string path, EMergeMode mode)
        {
            throw new NotSupportedException();
        }

        public void Save(string path)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
