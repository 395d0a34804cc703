/*
 * Implements the fluent gRPC path: host is chosen, then user, then Create returns a dispenser. The
 * single object is returned under narrower interfaces at each step, so all calls edit the same
 * GrpcChannelOptions copied from the manager's common options at construction. Host and user given
 * as ids or instances go straight into the connection options; catalog resources are kept and
 * deployed only inside Create, after which Manager.Create builds the dispenser.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        private class shGrpc
            : nGrpcDefault,
              sHost<nUser>,
              nUser,
              sUser<sCreate>,
              sCreate
        {
            #region Private
            private readonly Manager Manager_;
            private readonly gRPC.ChannelOptions Options_;

            /// <summary>
            /// Set only by the resource overloads; while null, the id in the connection options is
            /// used as is.
            /// </summary>
            private Apus.Resource.Resource Host_;
            private Apus.Resource.Resource User_;
            #endregion

            #region Constructors
            public shGrpc(Manager manager, Manager.CommonOptions common)
            {
                // Imports
                Manager_ = manager;
                Options_ = new GrpcChannelOptions(common);
            }
            #endregion

            #region Create
            /// <summary>
            /// Deploys host and then user when given as resources, and their ids overwrite any ids set directly.
            /// </summary>
            private async Task<Apus.Connection.Dispenser> Create(CancellationToken cancellation)
            {
                // Deploy host instance.
                if (Host_ != null)
                {
                    // Deployment happens at each Create call, not when the resource was chosen,
                    // and the host is deployed fully before the user.
                    var host = await Host_.Deploy(cancellation);
                    Options_.Connection.Host.Value = host.Id;
                }

                // Deploy user instance.
                if (User_ != null)
                {
                    var user = await User_.Deploy(cancellation);
                    Options_.Connection.User.Value = user.Id;
                }

                // Options_ itself is passed, not a copy, so it carries the ids written just above.
                return
                    await Manager_.Create(Options_, cancellation);
            }

            Task<Apus.Connection.Dispenser> sCreate.Create()
            {
                return Create(CancellationToken.None);
            }

            Task<Apus.Connection.Dispenser> sCreate.Create(CancellationToken cancellation)
            {
                return Create(cancellation);
            }
            #endregion

            #region nUser
            nUser sHost<nUser>.Host(ulong id)
            {
                Options_.Connection.Host.Value = id;
                return this;
            }

            nUser sHost<nUser>.Host(Apus.Instance.Instance instance)
            {
                // Only the instance's id is kept; the instance object is not held.
                Options_.Connection.Host.Value = instance.Id;
                return this;
            }

            nUser sHost<nUser>.Host(Func<Apus.Catalog, Apus.Resource.Resource> resource)
            {
                // The factory runs at once with the manager's catalog; only the deployment of the
                // returned resource waits for Create.
                Host_ = resource.Invoke(Manager_._Catalog);
                return this;
            }

            sCreate sUser<sCreate>.User(ulong id)
            {
                Options_.Connection.User.Value = id;
                return this;
            }

            sCreate sUser<sCreate>.User(Apus.Instance.Instance instance)
            {
                Options_.Connection.User.Value = instance.Id;
                return this;
            }

            sCreate sUser<sCreate>.User(Func<Apus.Catalog, Apus.Resource.Resource> resource)
            {
                User_ = resource.Invoke(Manager_._Catalog);
                return this;
            }
            #endregion
        }
    }
}
