/*
 * Declares the small step interfaces that the Manager builder nodes implement, each offering one
 * choice in a fluent chain that ends in a Dispenser. Most are generic in the node type they return
 * and constrained to node.Node, so one interface serves several nodes that hand back different
 * next steps. Selectors come in pairs: a generic form returns the next node, while a void form is
 * passed to an Action overload, where the caller picks an option inside a lambda and the chain
 * goes on with the node that the outer call returns. The management class groups the steps that
 * tune management settings.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

partial class Manager
{
    #region Section

    public static class section
    {
        #region Create

        /// <summary>
        /// Lets a node end the chain by producing a Dispenser, with or without a cancellation
        /// token.
        /// </summary>
        public interface Create
        {
            System.Threading.Tasks.Task<Dispenser> Create();
            System.Threading.Tasks.Task<Dispenser> Create(System.Threading.CancellationToken cancellation);
        }

        #endregion

        #region Priority

        /// <summary>
        /// The next node is the type argument, so each implementing node decides what follows a
        /// priority.
        /// </summary>
        public interface Priority<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
        {
            Node Priority(Connection.Priority priority);
        }

        #endregion

        #region Host

        /// <summary>
        /// Six ways to name the host: a numeric id, an Instance, or a function from Catalog to an
        /// IDeployable, each also available through a parameterless delegate that returns it.
        /// </summary>
        public interface Host<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
        {
            Node Host(ulong id);
            Node Host(System.Func<ulong> func_id);
            Node Host(Instance.Instance instance);
            Node Host(System.Func<Instance.Instance> func_instance);
            Node Host(System.Func<Catalog, Resource.IDeployable> deployable);
            Node Host(System.Func<System.Func<Catalog, Resource.IDeployable>> func_deployable);
        }

        #endregion

        #region User

        /// <summary>
        /// Same six forms as Host, used for the user step.
        /// </summary>
        public interface User<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
        {
            Node User(ulong id);
            Node User(System.Func<ulong> func_id);
            Node User(Instance.Instance instance);
            Node User(System.Func<Instance.Instance> func_instance);
            Node User(System.Func<Catalog, Resource.IDeployable> deployable);
            Node User(System.Func<System.Func<Catalog, Resource.IDeployable>> func_deployable);
        }

        #endregion

        #region Apply

        /// <summary>
        /// Leaves a settings group and returns the type argument; the management branches pass
        /// User, so another branch can be opened after Apply.
        /// </summary>
        public interface Apply<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
        {
            Node Apply();
        }

        #endregion

        #region management

        /// <summary>
        /// Steps used after management is chosen: branch openers, value setters and option
        /// selectors.
        /// </summary>
        public static class management
        {
            #region Type

            public interface Type<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Management();
            }

            #endregion

            #region ConnectionBranch

            /// <summary>
            /// Branch openers like this one move into a group of settings that returns to its
            /// caller through Apply.
            /// </summary>
            public interface ConnectionBranch<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Connection();
            }

            #endregion

            #region Connection

            /// <summary>
            /// Each setting has a value form and a Func form that supplies the value through a
            /// delegate.
            /// </summary>
            public interface Connection<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Locale(string locale);
                Node Locale(System.Func<string> func);

                Node Authority(string authority);
                Node Authority(System.Func<string> func);

                Node EnablePrivileges(bool enable);
                Node EnablePrivileges(System.Func<bool> func);
            }

            #endregion

            #region Context

            public interface Context<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                /// <summary>
                /// Context is a string-to-object dictionary here, while the sManagement interfaces
                /// in Manager take a ManagementNamedValueCollection.
                /// </summary>
                Node Context(System.Collections.Generic.Dictionary<string, object> map);
                Node Context(System.Func<System.Collections.Generic.Dictionary<string, object>> func);
            }

            #endregion

            #region EnumerationBranch

            /// <summary>
            /// This interface, Enumeration, InvocationBranch and GettingBranch put no constraint on
            /// Node, so their type argument need not derive from node.Node.
            /// </summary>
            public interface EnumerationBranch<Node>
            {
                Node Enumeration();
            }

            #endregion

            #region Enumeration

            /// <summary>
            /// Plain value setters only; unlike Connection there are no Func overloads.
            /// </summary>
            public interface Enumeration<Node>
            {
                Node ReturnImmediately(bool value);

                Node BlockSize(int value);

                Node Rewindable(bool value);

                Node UseAmendedQualifiers(bool value);

                Node EnsureLocatable(bool value);

                Node PrototypeOnly(bool value);

                Node DirectRead(bool value);

                Node EnumerateDeep(bool value);
            }

            #endregion

            #region InvocationBranch

            public interface InvocationBranch<Node>
            {
                Node Invocation();
            }

            #endregion

            #region GettingBranch

            public interface GettingBranch<Node>
            {
                Node Getting();
            }

            #endregion

            #region Timeout

            /// <summary>
            /// Shared by all four setting groups, each passing itself as Node so calls can be
            /// chained on one node.
            /// </summary>
            public interface Timeout<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Timeout(System.TimeSpan span);
                Node Timeout(System.Func<System.TimeSpan> func);
            }

            #endregion

            #region Namespace

            #region NamespaceBranch

            /// <summary>
            /// Opens the selector in its generic form, where each entry returns the namespace step.
            /// </summary>
            public interface NamespaceBranch<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Namespace();
            }

            #endregion
            #region NamespaceSelector

            /// <summary>
            /// Void form handed to the NamesapceStub callback; since nothing is returned, a pick
            /// can only take effect through the call itself.
            /// </summary>
            public interface NamespaceSelector
            {
                void CIMv2();
                void CylenoBS();
                void CylenoEM();
            }

            public interface NamespaceSelector<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node CIMv2();
                Node CylenoBS();
                Node CylenoEM();
            }

            #endregion

            #region NamesapceStub

            /// <summary>
            /// Lets the caller choose inside a lambda, such as Namespace(s =&gt; s.CIMv2()), and
            /// still get the next node back.
            /// </summary>
            public interface NamesapceStub<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Namespace(System.Action<NamespaceSelector> stub);
            }

            #endregion

            #region Namespace

            /// <summary>
            /// Names the namespace as a free string instead of one of the fixed entries.
            /// </summary>
            public interface Namespace<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Namespace(string name);
            }

            #endregion

            #endregion

            #region Impersonation

            #region ImpersonationBranch

            public interface ImpersonationBranch<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Impersonation();
            }

            #endregion
            #region Impersonation

            /// <summary>
            /// Void form for the stub callback; the entries match the System.Management
            /// ImpersonationLevel names.
            /// </summary>
            public interface Impersonation
            {
                void Default();
                void Anonymous();
                void Identify();
                void Impersonate();
                void Delegate();
            }

            /// <summary>
            /// Generic form: each pick returns the next node, which for the shown nodes is
            /// Connection.
            /// </summary>
            public interface Impersonation<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Default();
                Node Anonymous();
                Node Identify();
                Node Impersonate();
                Node Delegate();
            }

            #endregion

            #region ImpersonationStub

            /// <summary>
            /// The implementing node returns itself, so choosing through a lambda does not leave
            /// the Connection step.
            /// </summary>
            public interface ImpersonationStub<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Impersonation(System.Action<Impersonation> stub);
            }

            #endregion

            #endregion

            #region Authentication

            #region AuthenticationBranch

            public interface AuthenticationBranch<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Authentication();
            }

            #endregion
            #region Authentication

            /// <summary>
            /// Void form for the stub callback; the entries match the System.Management
            /// AuthenticationLevel names.
            /// </summary>
            public interface Authentication
            {
                void Unchanged();
                void Default();
                void None();
                void Connect();
                void Call();
                void Packet();
                void PacketIntegrity();
                void PacketPrivacy();
            }

            /// <summary>
            /// Generic form reached through AuthenticationBranch; each pick returns the next node.
            /// </summary>
            public interface Authentication<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Unchanged();
                Node Default();
                Node None();
                Node Connect();
                Node Call();
                Node Packet();
                Node PacketIntegrity();
                Node PacketPrivacy();
            }

            #endregion

            #region AuthenticationStub

            /// <summary>
            /// Same pattern as ImpersonationStub: the lambda picks a level and the call returns the
            /// current node.
            /// </summary>
            public interface AuthenticationStub<Node> where Node : global::MelneRio.Collector.Foundation.Apus.Connection.Manager.node.Node
            {
                Node Authentication(System.Action<Authentication> stub);
            }

            #endregion

            #endregion
        }

        #endregion
    }

    #endregion
}
