/*
 * Defines the option bundle for gRPC channels, shaped like the management one: a common set plus
 * connection, enumeration, invocation and getting sets. Only the common set comes from the
 * manager, as a clone; the other four start as new default sets, so the manager's management
 * defaults never reach gRPC channels, and the builder writes host and user itself.
 */
using MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        protected class GrpcChannelOptions
            : gRPC.ChannelOptions
        {
            #region Constructors
            /// <summary>
            /// Stores the given sets without copying; both callers pass fresh ones.
            /// </summary>
            private GrpcChannelOptions(CommonOptionsSet common, ConnectionOptionsSet connection,
                                       EnumerationOptionsSet enumeration, InvocationOptionsSet invocation,
                                       GettingOptionsSet getting)
            {
                CommonSet_ = common;
                ConnectionSet_ = connection;
                EnumerationSet_ = enumeration;
                InvocationSet_ = invocation;
                GettingSet_ = getting;
            }
            /// <summary>
            /// Example: with the manager's priority at Normal, the new bundle starts at Normal and
            /// can be changed here without touching the manager.
            /// </summary>
            public GrpcChannelOptions(CommonOptions common)
                : this(common.Set.Clone() as CommonOptionsSet,
                               new ConnectionOptionsSet(),
                               new EnumerationOptionsSet(),
                               new InvocationOptionsSet(),
                               new GettingOptionsSet())
            { }
            #endregion

            public CommonOptionsSet Set => CommonSet_;

            /// <summary>
            /// Reads and writes the Priority option of the common set, so it always agrees with
            /// Set.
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
            /// Copies all five sets, including the four that began as defaults.
            /// </summary>
            public override object Clone()
            {
                return
                    new GrpcChannelOptions(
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
