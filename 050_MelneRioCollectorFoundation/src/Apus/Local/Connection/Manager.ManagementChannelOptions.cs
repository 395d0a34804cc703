/*
 * Defines the per-channel option bundle for management channels: the common set plus the
 * connection, enumeration, invocation and getting sets, each held as a private copy. The public
 * constructor clones every set from the manager's CommonOptions and ManagementOptions, so a
 * builder that edits these options never changes the manager's defaults, and Clone repeats that
 * copy for an existing bundle.
 */
using MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        protected class ChannelOptions
            : Management.ChannelOptions
        {
            #region Constructors
            /// <summary>
            /// Stores the sets as given without copying; only the public constructor and Clone call
            /// it, and both pass fresh clones.
            /// </summary>
            private ChannelOptions(CommonOptionsSet common,
                                   ConnectionOptionsSet connection, EnumerationOptionsSet enumeration,
                                   InvocationOptionsSet invocation, GettingOptionsSet getting)
            {
                CommonSet_ = common;
                ConnectionSet_ = connection;
                EnumerationSet_ = enumeration;
                InvocationSet_ = invocation;
                GettingSet_ = getting;
            }
            public ChannelOptions(CommonOptions common, ManagementOptions management)
                : this(
                      common.Set.Clone() as CommonOptionsSet,
                      management.Connection.Clone() as ConnectionOptionsSet,
                      management.Enumeration.Clone() as EnumerationOptionsSet,
                      management.Invocation.Clone() as InvocationOptionsSet,
                      management.Getting.Clone() as GettingOptionsSet)
            { }
            #endregion

            public CommonOptionsSet Set => CommonSet_;

            /// <summary>
            /// Priority has no field of its own; it reads and writes the Priority option inside the
            /// common set, so Set.Priority and this property always agree.
            /// </summary>
            public override Apus.Connection.Priority Priority
            {
                get => CommonSet_.Priority.Value;
                set => CommonSet_.Priority.Value = value;
            }

            public override ConnectionOptionsSet Connection =>
                ConnectionSet_;

            public override EnumerationOptionsSet Enumeration =>
                EnumerationSet_;

            public override InvocationOptionsSet Invocation =>
                InvocationSet_;

            public override GettingOptionsSet Getting =>
                GettingSet_;

            /// <summary>
            /// Each set is cloned again, so the copy and the original can be tuned independently
            /// afterwards.
            /// </summary>
            public override object Clone()
            {
                return
                    new ChannelOptions(
                        Set.Clone() as CommonOptionsSet,
                        Connection.Clone() as ConnectionOptionsSet,
                        Enumeration.Clone() as EnumerationOptionsSet,
                        Invocation.Clone() as InvocationOptionsSet,
                        Getting.Clone() as GettingOptionsSet
                    );
            }

            #region Private
            private readonly CommonOptionsSet CommonSet_;
            private readonly ConnectionOptionsSet ConnectionSet_;
            private readonly EnumerationOptionsSet EnumerationSet_;
            private readonly InvocationOptionsSet InvocationSet_;
            private readonly GettingOptionsSet GettingSet_;
            #endregion
        }
    }
}
