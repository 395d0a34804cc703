/*
 * A COM-visible pool of Host objects keyed by their Guid, built on PoolBase. CreateDefault makes a
 * host with Guid.Empty as its id, and Create makes one with a new random Guid; both register it
 * through the base class's createImpl and return what it returns. The indexer reads through the
 * base class's own indexer, and enumeration throws NotImplementedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Collector.EvteTo.Impl
{
    using MelneRio.Collector;

    /// <summary>
    /// Intermediate pool maintains entities.
    /// </summary>
    [Guid("72919E62-E471-46EA-82FB-30567F1E2EF1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    internal class HostPool
        : PoolBase<Guid, Host>
        , IHostPool
    {
        #region Constructor

        /// <summary>
        /// Intermediate pool object constructor
        /// </summary>
        public HostPool()
            : base(false)
        {
        }

        #endregion

        #region MelneRio.Collector.IHostPool Members

        IHost IHostPool.this[Guid i_Id]
        {
            get { return this[i_Id]; }
        }

        /// <summary>
        /// Every host made here uses Guid.Empty as its key.
        /// </summary>
        IHost IHostPool.CreateDefault(string i_Name)
        {
            Host newItem = new Host(Guid.Empty, i_Name);
            return createImpl(newItem.Id, newItem);
        }

        IHost IHostPool.Create(string name)
        {
            // A new Guid per call gives each created host its own key even when names repeat.
            Host newItem = new Host(System.Guid.NewGuid(), name);
            return createImpl(newItem.Id, newItem);
        }

        #endregion

        public IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }
    }
}
