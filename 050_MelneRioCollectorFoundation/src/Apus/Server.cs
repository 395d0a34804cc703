using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus;

/// <summary>
/// An instance that callers configure through the fluent section and node types below.
/// </summary>
public abstract class Server : Instance.Instance
{
    /// <summary>
    ///     The abstract server request parameters.
    /// </summary>
    private abstract class Parameters
    {
    }

    /// <summary>
    ///     The fluent builder namespace.
    /// </summary>
    /// <remarks>
    ///     The API client can use this namespace to generate a server
    ///     request fluently using sections and nodes.
    /// </remarks>
    public static class fluent
    {
        /// <summary>
        ///     The fluent builder nodes.
        /// </summary>
        /// <remarks>
        ///     The nodes are returned by an initial section before building
        ///     a request. They provide interfaces for a new state so a client
        ///     can only select between possible variations.
        /// </remarks>
        public static class node
        {
            /// <summary>
            ///     The abstract root class of nodes that
            ///     supports a short-alias named type
            ///     to return in each interface method.
            /// </summary>
            public abstract class Node
            {
                /// <summary>
                /// Protected, so only derived node types can be created.
                /// </summary>
                protected Node()
                {
                }
            }
        }

        /// <summary>
        ///     The fluent builder sections.
        /// </summary>
        /// <remarks>
        ///     A section is each group of interfaces that are returned from a node.
        ///     Sections can call each other with or without intermediate nodes.
        /// </remarks>
        public static class section
        {
            /// <summary>
            ///     The final section of a fluent request.
            /// </summary>
            public interface Create
            {
                /// <summary>
                ///     Asynchronously generates a request from
                ///     a fluent instance of a parameters.
                /// </summary>
                /// <returns>Returns the generated server request.</returns>
                Task<Request> Create();

                /// <summary>
                ///     Asynchronously generates a request from
                ///     a fluent instance of a parameters.
                /// </summary>
                /// <param name="cancellation">The cancellation token.</param>
                /// <returns>Returns the generated server request.</returns>
                Task<Request> Create(CancellationToken cancellation);
            }

            /// <summary>
            ///     The parameters creation section.
            /// </summary>
            /// <remarks>
            ///     The method of this section has several overloads.
            /// </remarks>
            public interface ParametersList
            {
                /// <summary>
                ///     Applies a parameter from the factory
                ///     in the known order.
                /// </summary>
                /// <param name="id">Specifies the parameter id in the factory.</param>
                /// <param name="value">Specifies the parameter value.</param>
                /// <returns>Returns the list of parameters to call each of them consistently.</returns>
                ParametersList this[Int32 id, Object value] { get; }

                /// <summary>
                ///     Applies a parameter from the factory.
                /// </summary>
                /// <param name="name">Specifies the parameter name in the factory.</param>
                /// <param name="value">Specifies the parameter value.</param>
                /// <returns>Returns the list of parameters to call each of them consistently.</returns>
                ParametersList this[String name, Object value] { get; }

                /// <summary>
                ///     Applies a parameter.
                /// </summary>
                /// <param name="id">Specifies the parameter id.</param>
                /// <param name="name">Specifies the parameter name.</param>
                /// <param name="value">Specifies the parameter value.</param>
                /// <returns>Returns the list of parameters to call each of them consistently.</returns>
                ParametersList this[Int32 id, String name, Object value] { get; }

                /// <summary>
                ///     Applies a custom parameter.
                ///     Checking of correctness is not guaranteed.
                /// </summary>
                /// <param name="name">Specifies the custom parameter name.</param>
                /// <param name="value">Specifies the custom parameter value.</param>
                /// <param name="id">Generator of the custom parameter id.</param>
                /// <returns>Returns the list of parameters to call each of them consistently.</returns>
                ParametersList this[String name, Object value, Func<Int32> id] { get; }
            }

            /// <summary>
            ///     The request parameters section of a repository.
            /// </summary>
            public interface Parameters<Node> where Node : node.Node
            {
                /// <summary>
                ///     Specifies the request parameters.
                /// </summary>
                /// <param name="list">Adds first 'list' section to the next 'create' section.</param>
                /// <returns>Returns either the 'list' or 'create' section.</returns>
                Node Parameters(Func<ParametersList, ParametersList> list);
            }

            /// <summary>
            ///     The request creation section of a factory.
            /// </summary>
            public interface RequestFactory<Node> where Node : node.Node
            {
                /// <summary>
                ///     Returns the request creator.
                /// </summary>
                /// <returns>Returns the request creator,</returns>
                Node Request();
            }

            /// <summary>
            ///     The request name as a type hint.
            /// </summary>
            /// <remarks>
            ///     The factory with provided name as a generic type parameter
            ///     searches for the request type by the short or a full name.
            /// </remarks>
            public interface RequestRepository<Node> where Node : node.Node
            {
                /// <summary>
                ///     Specifies the request name for creation.
                /// </summary>
                /// <param name="name">
                ///     Specifies the request name to search in the repository.
                ///     The search is case insensitive and checked against
                ///     a short-alias and a full type name of each request.
                /// </param>
                /// <returns>Returns the node to continue the request configuration.</returns>
                Node Request(String name);

                /// <summary>
                ///     Specifies the request id for creation.
                /// </summary>
                /// <param name="id">
                ///     Specifies the request id to search in the repository.
                /// </param>
                /// <returns>Returns the node to continue the request configuration.</returns>
                Node Request(Int32 id);
            }
        }
    }
}
