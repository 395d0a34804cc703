/*
 * A COM-visible host whose id and name are fixed at construction, with Address set to the same
 * string as the name. Writing the name through the IHost interface throws NotSupportedException,
 * and isLocal throws NotImplementedException, so only Id, Name and Address can be read.
 */
using System;
using System.Runtime.InteropServices;

namespace Collector.EvteTo.Impl
{
    using MelneRio.Collector;

    /// <summary>
    /// Implementation of the ICOM-interface IHost
    /// </summary>
    [Guid("16574E60-7771-4234-B551-E632F19C82E5")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Host
        : IHost
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Host(Guid id, string name)
        {
            Id = id;
            Name = name;
            // The address is the name passed in, not a separately resolved value.
            Address = name;
        }

        #endregion

        #region Collector.IHost implementation and overrides

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public string Address { get; private set; }

        public bool isLocal
        {
            get { throw new NotImplementedException(); }
        }
        string IHost.Name
        {
            get
            {
                return Name;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion
    }
}
