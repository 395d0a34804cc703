/*
 * Holds the manager-wide default management settings as four option sets: connection, enumeration,
 * invocation and getting. ChannelOptions copies them whenever a management builder is made, and
 * Clone produces an independent copy of all four.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        protected class ManagementOptions
            : ICloneable
        {
            #region Constructors
            /// <summary>
            /// Used only by Clone, which passes freshly cloned sets; it copies nothing itself.
            /// </summary>
            ManagementOptions(ConnectionOptionsSet connection, EnumerationOptionsSet enumeration,
                              InvocationOptionsSet invocation, GettingOptionsSet getting)
            {
                Connection = connection;
                Enumeration = enumeration;
                Invocation = invocation;
                Getting = getting;
            }

            /// <summary>
            /// Each set starts from its own defaults; the setters are private, so after
            /// construction the contents of these objects can change but not which set is held.
            /// </summary>
            public ManagementOptions()
            {
                Connection = new ConnectionOptionsSet();
                Enumeration = new EnumerationOptionsSet();
                Invocation = new InvocationOptionsSet();
                Getting = new GettingOptionsSet();
            }
            #endregion

            public ConnectionOptionsSet Connection { get; private set; }

            public EnumerationOptionsSet Enumeration { get; private set; }

            public InvocationOptionsSet Invocation { get; private set; }

            public GettingOptionsSet Getting { get; private set; }

            public object Clone()
            {
                return
                    new ManagementOptions(
                        Connection.Clone() as ConnectionOptionsSet,
                        Enumeration.Clone() as EnumerationOptionsSet,
                        Invocation.Clone() as InvocationOptionsSet,
                        Getting.Clone() as GettingOptionsSet
                    );
            }
        }
    }
}
