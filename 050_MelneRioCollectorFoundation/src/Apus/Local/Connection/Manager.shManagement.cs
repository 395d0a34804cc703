/*
 * Implements the fluent management path: host, then user, then namespace, then optional tuning of
 * connection, enumeration and invocation settings, and finally Create. Every step returns this
 * same object under a narrower interface, so all calls write into one ChannelOptions built at
 * construction from copies of the manager's common and management defaults. Tuning calls change
 * only that copy; Create deploys any host or user resource, writes their ids, and passes the
 * namespace and the options to Manager.Create.
 */
using System;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Local.Connection.Management;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    public partial class Manager
    {
        private class shManagement
            : nManagementDefalut,
              sHost<nRemote>,
              sNamespace<nManagementTune>,
              nNamespace,
              nRemote,
              sUser<nNamespace>,
              nManagementTune,
              sManagementTune<nManagementConnection, nManagementEnumeration, nManagementInvocation>,
              sCreate,
              nManagementConnection,
              sManagementConnectionTune<nManagementTune>,
              nManagementEnumeration,
              sManagementEnumerationTune<nManagementTune>,
              nManagementInvocation,
              sManagementInvocationTune<nManagementTune>
        {
            #region Private
            private readonly Manager Manager_;
            /// <summary>
            /// Owned by this builder alone; edits here never reach the manager's defaults, since
            /// the constructor cloned every set.
            /// </summary>
            private readonly Management.ChannelOptions Options_;

            /// <summary>
            /// Null until Namespace is called; Manager.Create then receives null, and the full
            /// dispenser name shows an empty namespace, as in D#02(wmi:srv01/).
            /// </summary>
            private string Namespace_;

            /// <summary>
            /// Each holds the resource the catalog factory returned at the moment Host or User was
            /// called.
            /// </summary>
            private Apus.Resource.Resource Host_;
            private Apus.Resource.Resource User_;
            #endregion

            #region Constructors
            public shManagement(Manager manager, Manager.CommonOptions common)
            {
                Manager_ = manager;
                // ChannelOptions clones the common set and all four management sets, so two
                // builders made one after another never share option objects.
                Options_ = new ChannelOptions(common, Manager_._ManagementOptions);
            }
            #endregion

            #region Create
            /// <summary>
            /// Each Create call deploys the stored resources again before building a dispenser, and
            /// the host finishes deploying before the user starts.
            /// </summary>
            private async Task<Apus.Connection.Dispenser> Create(CancellationToken cancellation)
            {
                // Deploy host instance.
                if (Host_ != null)
                {
                    var host = await Host_.Deploy(cancellation);
                    Options_.Connection.Host.Value = host.Id;
                }

                // Deploy user instance.
                if (User_ != null)
                {
                    var user = await User_.Deploy(cancellation);
                    Options_.Connection.User.Value = user.Id;
                }

                // Options_ itself is passed, so the ids just written are the ones Manager.Create
                // uses to look up host and user names.
                return
                    await Manager_.Create(Namespace_, Options_, cancellation);
            }
            #endregion

            #region nRemote
            nRemote sHost<nRemote>.Host(ulong id)
            {
                Options_.Connection.Host.Value = id;
                return this;
            }

            nRemote sHost<nRemote>.Host(Apus.Instance.Instance instance)
            {
                // Only the instance's id at this moment is stored.
                Options_.Connection.Host.Value = instance.Id;
                return this;
            }

            /// <summary>
            /// Only this overload sets Host_. Create deploys Host_ (and likewise User_) only when
            /// it is set; otherwise the id given through the other overloads is used.
            /// </summary>
            nRemote sHost<nRemote>.Host(Func<Apus.Catalog, Apus.Resource.Resource> resource)
            {
                Host_ = resource.Invoke(Manager_._Catalog);
                return this;
            }

            nNamespace sUser<nNamespace>.User(ulong id)
            {
                Options_.Connection.User.Value = id;
                return this;
            }

            nNamespace sUser<nNamespace>.User(Apus.Instance.Instance instance)
            {
                Options_.Connection.User.Value = instance.Id;
                return this;
            }

            nNamespace sUser<nNamespace>.User(Func<Apus.Catalog, Apus.Resource.Resource> resource)
            {
                // The factory runs now with the manager's catalog; deployment of the returned
                // resource waits for Create.
                User_ = resource.Invoke(Manager_._Catalog);
                return this;
            }

            nManagementTune sNamespace<nManagementTune>.Namespace(string @namespace)
            {
                // The namespace is not checked here; Manager.CreateName shortens the three known
                // ones in the log name.
                Namespace_ = @namespace;
                return this;
            }

            /// <summary>
            /// Connection, Enumeration and Invocation change no state; they return the same object
            /// typed to the chosen group of tuning methods, and each tuning method returns it typed
            /// back to the group selection.
            /// </summary>
            nManagementConnection sManagementTune<nManagementConnection, nManagementEnumeration, nManagementInvocation>.Connection()
            {
                return this;
            }

            nManagementEnumeration sManagementTune<nManagementConnection, nManagementEnumeration, nManagementInvocation>.Enumeration()
            {
                return this;
            }

            nManagementInvocation sManagementTune<nManagementConnection, nManagementEnumeration, nManagementInvocation>.Invocation()
            {
                return this;
            }

            /// <summary>
            /// Without a token, CancellationToken.None is used, so the deployments cannot be
            /// cancelled.
            /// </summary>
            Task<Apus.Connection.Dispenser> sCreate.Create()
            {
                return Create(CancellationToken.None);
            }

            Task<Apus.Connection.Dispenser> sCreate.Create(CancellationToken cancellation)
            {
                return Create(cancellation);
            }
            #endregion

            #region nConnection
            nManagementTune sManagementConnectionTune<nManagementTune>.Context(ManagementNamedValueCollection context)
            {
                // The collection is cloned, so later changes the caller makes to the collection
                // passed in do not reach these options; the enumeration and invocation Context
                // methods do the same.
                Options_.Connection.Context.Value = context.Clone();
                return this;
            }

            nManagementTune sManagementConnectionTune<nManagementTune>.Timeout(TimeSpan span)
            {
                // One call sets both the connection and the getting timeout; the getting set has
                // no setter of its own on this builder.
                Options_.Connection.Timeout.Value = span;
                Options_.Getting.Timeout.Value = span;
                return this;
            }

            nManagementTune sManagementConnectionTune<nManagementTune>.Locale(string locale)
            {
                Options_.Connection.Locale.Value = locale;
                return this;
            }

            nManagementTune sManagementConnectionTune<nManagementTune>.Authority(string authority)
            {
                // Stored as given, including null.
                Options_.Connection.Authority.Value = authority;
                return this;
            }

            nManagementTune sManagementConnectionTune<nManagementTune>.EnablePrivileges(bool enable)
            {
                Options_.Connection.EnablePrivileges.Value = enable;
                return this;
            }

            /// <summary>
            /// Stored for the connection; a later call overwrites it.
            /// </summary>
            nManagementTune sManagementConnectionTune<nManagementTune>.Impersonation(ImpersonationLevel impersonation)
            {
                Options_.Connection.Impersonation.Value = impersonation;
                return this;
            }

            nManagementTune sManagementConnectionTune<nManagementTune>.Authentication(AuthenticationLevel authentication)
            {
                Options_.Connection.Authentication.Value = authentication;
                return this;
            }
            #endregion

            #region nEnumeration
            nManagementTune sManagementEnumerationTune<nManagementTune>.Context(ManagementNamedValueCollection context)
            {
                Options_.Enumeration.Context.Value = context.Clone();
                return this;
            }

            /// <summary>
            /// Kept apart from the connection timeout; setting one leaves the other as it was.
            /// </summary>
            nManagementTune sManagementEnumerationTune<nManagementTune>.Timeout(TimeSpan span)
            {
                Options_.Enumeration.Timeout.Value = span;
                return this;
            }

            /// <summary>
            /// Each boolean enumeration flag is stored as given in its own option of the
            /// enumeration set.
            /// </summary>
            nManagementTune sManagementEnumerationTune<nManagementTune>.ReturnImmediately(bool value)
            {
                Options_.Enumeration.ReturnImmediately.Value = value;
                return this;
            }

            /// <summary>
            /// Stored without a range check.
            /// </summary>
            nManagementTune sManagementEnumerationTune<nManagementTune>.BlockSize(int value)
            {
                Options_.Enumeration.BlockSize.Value = value;
                return this;
            }

            nManagementTune sManagementEnumerationTune<nManagementTune>.Rewindable(bool value)
            {
                Options_.Enumeration.Rewindable.Value = value;
                return this;
            }

            nManagementTune sManagementEnumerationTune<nManagementTune>.UseAmendedQualifiers(bool value)
            {
                Options_.Enumeration.UseAmendedQualifiers.Value = value;
                return this;
            }

            nManagementTune sManagementEnumerationTune<nManagementTune>.EnsureLocatable(bool value)
            {
                Options_.Enumeration.EnsureLocatable.Value = value;
                return this;
            }

            nManagementTune sManagementEnumerationTune<nManagementTune>.PrototypeOnly(bool value)
            {
                Options_.Enumeration.PrototypeOnly.Value = value;
                return this;
            }

            nManagementTune sManagementEnumerationTune<nManagementTune>.DirectRead(bool value)
            {
                Options_.Enumeration.DirectRead.Value = value;
                return this;
            }

            nManagementTune sManagementEnumerationTune<nManagementTune>.EnumerateDeep(bool value)
            {
                Options_.Enumeration.EnumerateDeep.Value = value;
                return this;
            }
            #endregion

            #region nInvocation
            nManagementTune sManagementInvocationTune<nManagementTune>.Context(ManagementNamedValueCollection context)
            {
                Options_.Invocation.Context.Value = context.Clone();
                return this;
            }

            /// <summary>
            /// Separate from the connection and getting timeouts.
            /// </summary>
            nManagementTune sManagementInvocationTune<nManagementTune>.Timeout(TimeSpan span)
            {
                Options_.Invocation.Timeout.Value = span;
                return this;
            }
            #endregion
        }
    }
}
