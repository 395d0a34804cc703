/*
 * Declares one interface per fluent step capability, each generic over the step type its methods
 * return. A step class fixes what may follow by the interfaces it implements, and the constraint
 * on Node keeps each returned step a fluent builder node.
 */
namespace Cyleno.DM.Requester {
    using Cyleno.DM.Requester.Message;
    using Cyleno.DM.Requester.Option;
    using Cyleno.DM.Requester.Target;

    using System;

    using _RequestMessage = Message.Message;
    using _RequestOption = Option.Option;
    using _RequestFluentNodes = Request.Public.Fluent.Nodes;

    public partial class Request {
        public static new partial class Public {
            public static partial class Fluent {
                public static partial class Sections {
                    /// <summary>
                    /// Ends a chain; the out overload returns the same request through result as
                    /// well.
                    /// </summary>
                    public interface ICreate {
                        Request Create();
                                    
                        Request Create(
                            out Request result
                        );
                    }

                    /// <summary>
                    /// Three ways to supply a message: a ready message, a function that builds one
                    /// from the message factory, or a function returning a fluent message builder
                    /// whose own Create runs later.
                    /// </summary>
                    public interface IMessage<Node> where Node : _RequestFluentNodes.Node {
                        Node Message(
                            _RequestMessage message
                        );
                                    
                        Node Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage> factory
                        );

                        Node Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage.Public.Fluent.Sections.ICreate> create
                        );
                    }

                    /// <summary>
                    /// One option at a time, ready or built by a function from the option factory.
                    /// </summary>
                    public interface IOption<Node> where Node : _RequestFluentNodes.Node {
                        Node Option(
                            _RequestOption option
                        );
                                    
                        Node Option(
                            Func<_RequestOption.Public.Factory, _RequestOption> factory
                        );
                    }

                    /// <summary>
                    /// Takes every option at once through params, so Options(a, b) and
                    /// Options(array) both compile.
                    /// </summary>
                    public interface IOptions<Node> where Node : _RequestFluentNodes.Node {
                        Node Options(
                            params _RequestOption[] options
                        );
                    }

                    /// <summary>
                    /// T is the element type; the request steps use string.
                    /// </summary>
                    public interface IParameterArray<Node, T> where Node : _RequestFluentNodes.Node {
                        Node Array(
                            T[] value
                        );
                    }

                    public interface IParameterString<Node> where Node : _RequestFluentNodes.Node {
                        Node String();
                    }

                    public interface IParameterValue<Node, T> where Node : _RequestFluentNodes.Node {
                        Node Value(
                            T value
                        );
                    }

                    /// <summary>
                    /// The name-only form discards the id, while the id-only form leaves the
                    /// parameter unnamed.
                    /// </summary>
                    public interface IParameter<Node> where Node : _RequestFluentNodes.Node {
                        Node Parameter(string name);
                        Node Parameter(string name, out uint id);
                        Node Parameter(out uint id);
                    }

                    public interface IReport<Node> where Node : _RequestFluentNodes.Node {
                        Node Report();
                    }

                    /// <summary>
                    /// Selects the Requester target without taking any argument.
                    /// </summary>
                    public interface IRequester<Node> where Node : _RequestFluentNodes.Node {
                        Node Requester();
                    }

                    /// <summary>
                    /// The same three forms as IMessage, for targets.
                    /// </summary>
                    public interface ITarget<Node> where Node : _RequestFluentNodes.Node {
                        Node Target(
                            Target.Target target
                        );
                                    
                        Node Target(
                            Func<Target.Target.Public.Factory, Target.Target> factory
                        );
                                    
                        Node Target(
                            Func<Target.Target.Public.Factory, Target.Target.Public.Fluent.Sections.ICreate> create
                        );
                    }
                }
            }
        }
    }
}
