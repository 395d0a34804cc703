/*
 * Defines the abstract steps of the fluent request builder and the base they share. Node holds the
 * builder core: the parameterless constructor creates a new one and the copying constructor takes
 * over the previous step's, so each step of one chain writes into the same core. Node's protected
 * helpers each forward one piece of input to the core and return the step they were given, so a
 * concrete step can record input and move on in one expression. Each step class pairs this base
 * with Sections interfaces, so the type each call returns fixes which calls may follow.
 */
namespace Cyleno.DM.Requester {
    using Cyleno.DM.Requester.Interaction;
    using Cyleno.DM.Requester.Message;
    using Cyleno.DM.Requester.Option;
    using Cyleno.DM.Requester.Target;

    using System;

    using _RequestLabel = Request.label;
    using _RequestMessage = Message.Message;
    using _RequestOption = Option.Option;
    using _RequestTarget = Target.Target;
    using _RequestTargetFactory = Target.Target.Public.Factory;

    using _RequestFluentSections = Request.Public.Fluent.Sections;
    using _RequestFluentNodes = Request.Public.Fluent.Nodes;

    public partial class Request {
        public static new partial class Public {
            public static partial class Fluent {
                public static partial class Nodes {
                    public abstract partial class Node {
                        /// <summary>
                        /// Shared by every step of one chain and never replaced after construction.
                        /// </summary>
                        private readonly Request.Public.Fluent.Core _Core;

                        /// <summary>
                        /// Starts a new chain with an empty core.
                        /// </summary>
                        protected Node() => this._Core = new Request.Public.Fluent.Core();

                        /// <summary>
                        /// Continues a chain: the new step writes into the same core as node.
                        /// </summary>
                        protected Node(
                            Node node
                        ) => this._Core = node._Core;

                        /// <summary>
                        /// Inside these helpers the type parameter named Node shadows the class,
                        /// which is why constraints name the class through the _RequestFluentNodes
                        /// alias; each helper returns its argument unchanged.
                        /// </summary>
                        protected Node _SetParameter<Node>( 
                            Node    node,
                            string  name
                        ) where Node : _RequestFluentNodes.Node {
                            // Discards the id; the parameter can still be addressed by its name.
                            this._Core.SetParameter(name, out _);
                            return node;
                        }

                        protected Node _SetParameter<Node>( 
                            Node    node,
                            string  name,
                            out uint    id
                        ) where Node : _RequestFluentNodes.Node {
                            // Hands out the id assigned from the core's counter alongside the
                            // name.
                            this._Core.SetParameter(name, out id);
                            return node;
                        }

                        protected Node _SetParameter<Node>( 
                            Node    node,
                            out uint    id
                        ) where Node : _RequestFluentNodes.Node {
                            // Passes a null name, so the stored parameter can be reached only by
                            // id.
                            this._Core.SetParameter(null, out id);
                            return node;
                        }

                        /// <summary>
                        /// Records nothing in the core; only the step type changes.
                        /// </summary>
                        protected Node _SetParameterString<Node>(
                            Node node
                        ) where Node : _RequestFluentNodes.Node {
                            return node;
                        }

                        /// <summary>
                        /// Stores under the parameter most recently opened in the core; if none was
                        /// opened, the core still holds id 0 and a null name.
                        /// </summary>
                        protected Node _SetParameterValue<Node>(
                            Node node,
                            string value
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetParameterValue(value);
                            return node;
                        }

                        /// <summary>
                        /// Array form, stored under the same current id and name.
                        /// </summary>
                        protected Node _SetParameterValue<Node>(
                            Node node,
                            string[] value
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetParameterValue(value);
                            return node;
                        }

                        /// <summary>
                        /// Binds a node to a parameter already stored under id, setting the node's
                        /// value at once; an unknown id throws KeyNotFoundException.
                        /// </summary>
                        protected Node _SetBind<Node>(
                            Node node,
                            uint id,
                            Interaction.INode parameter
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetBind(id, parameter);
                            return node;
                        }

                        /// <summary>
                        /// Name form: the name is mapped to its id first, and an unknown name
                        /// throws KeyNotFoundException.
                        /// </summary>
                        protected Node _SetBind<Node>(
                            Node node,
                            string name,
                            Interaction.INode parameter
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetBind(name, parameter);
                            return node;
                        }

                        /// <summary>
                        /// Targets only accumulate here; nothing is copied into the tree until
                        /// Create.
                        /// </summary>
                        protected Node _SetTarget<Node>(
                            Node node,
                            _RequestTarget target
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetTarget(target);
                            return node;
                        }
                                    
                        /// <summary>
                        /// The factory is kept and invoked at Create, after all directly given
                        /// targets.
                        /// </summary>
                        protected Node _SetTarget<Node>(
                            Node node,
                            Func<_RequestTargetFactory, _RequestTarget> factory
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetTarget(factory);
                            return node;
                        }

                        /// <summary>
                        /// The fluent builder is wrapped by the core and finished only at Create.
                        /// </summary>
                        protected Node _SetTarget<Node>(
                            Node node,
                            Func<_RequestTargetFactory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetTarget(create);
                            return node;
                        }

                        /// <summary>
                        /// A direct message takes precedence over any message factory when Create
                        /// runs.
                        /// </summary>
                        protected Node _SetMessage<Node>(
                            Node node,
                            _RequestMessage message
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetMessage(message);
                            return node;
                        }
                                    
                        /// <summary>
                        /// Replaces any earlier message factory in the core.
                        /// </summary>
                        protected Node _SetMessage<Node>(
                            Node node,
                            Func<_RequestMessage.Public.Factory, _RequestMessage> factory
                        ) where Node : _RequestFluentNodes.Node {
                            this._Core.SetMessage(factory);
                            return node;
                        }

                        /// <summary>
                        /// This helper and the option and report helpers below carry no constraint,
                        /// so their Node may be any type.
                        /// </summary>
                        protected Node _SetMessage<Node>(
                            Node node,
                            Func<_RequestMessage.Public.Factory, _RequestMessage.Public.Fluent.Sections.ICreate> create
                        ) { 
                            this._Core.SetMessage(create);
                            return node;
                        }

                        /// <summary>
                        /// Options keep their call order and are copied into the tree at Create.
                        /// </summary>
                        protected Node _SetOption<Node>(
                            Node node,
                            _RequestOption option
                        ) {
                            this._Core.SetOption(option);
                            return node;
                        }

                        /// <summary>
                        /// The option factory runs at Create, after all directly given options.
                        /// </summary>
                        protected Node _SetOption<Node>(
                            Node node,
                            Func<_RequestOption.Public.Factory, _RequestOption> factory
                        ) {
                            this._Core.SetOption(factory);
                            return node;
                        }

                        /// <summary>
                        /// Adds the array's elements in order; an empty array adds nothing, and
                        /// without other options Create then leaves out the Options container.
                        /// </summary>
                        protected Node _SetOptions<Node>(
                            Node node,
                            _RequestOption[] options
                        ) {
                            this._Core.SetOptions(options);
                            return node;
                        }

                        /// <summary>
                        /// Only sets a flag, so calling it more than once has the same effect as
                        /// once.
                        /// </summary>
                        protected Node _SetReport<Node>(
                            Node node
                        ) {
                            this._Core.SetReport();
                            return node;
                        }

                        /// <summary>
                        /// Each create step ends here; the result shares the core's parameter
                        /// store.
                        /// </summary>
                        protected Request _Create() => this._Core.Create();

                        /// <summary>
                        /// Same build, also handed out through the out parameter.
                        /// </summary>
                        protected Request _Create(
                            out Request reault
                        ) => this._Core.Create(out reault);
                    }

                    public abstract partial class ParameterSet
                    : Node, _RequestFluentSections.IParameter<_RequestFluentNodes.ParameterType>
                          , _RequestFluentSections.ITarget<_RequestFluentNodes.TargetSet> {
                        /// <summary>
                        /// Step after a parameter value: another parameter, or the first target,
                        /// which ends the parameter phase.
                        /// </summary>
                        public abstract _RequestFluentNodes.ParameterType Parameter(string name);
                        public abstract _RequestFluentNodes.ParameterType Parameter(string name, out uint id);
                        public abstract _RequestFluentNodes.ParameterType Parameter(out uint id);

                        public abstract _RequestFluentNodes.TargetSet Target(
                            _RequestTarget target
                        );

                        public abstract _RequestFluentNodes.TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget> factory
                        );

                        public abstract _RequestFluentNodes.TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                        );

                        /// <summary>
                        /// Parameterless constructors like this one start a new core; the node
                        /// constructor joins an existing chain.
                        /// </summary>
                        protected ParameterSet() {}

                        protected ParameterSet(
                            Node node
                        ) : base(node) {}
                    }

                    public abstract partial class ParameterType: Node, _RequestFluentSections.IParameterString<_RequestFluentNodes.ParameterString> {
                        /// <summary>
                        /// Only a string type is offered, so each parameter value given here is a
                        /// string or a string array.
                        /// </summary>
                        public abstract _RequestFluentNodes.ParameterString String();
                                
                        protected ParameterType() {}

                        protected ParameterType(
                            Node node
                        ) : base(node) {}
                    }

                    public abstract partial class ParameterString
                    : Node
                    , _RequestFluentSections.IParameterValue<_RequestFluentNodes.ParameterSet, string>
                    , _RequestFluentSections.IParameterArray<_RequestFluentNodes.ParameterSet, string> {
                        /// <summary>
                        /// Value stores one string and Array several; both return to the
                        /// parameter-or-target step.
                        /// </summary>
                        public abstract _RequestFluentNodes.ParameterSet Value(string value);
                        public abstract _RequestFluentNodes.ParameterSet Array(string[] value);

                        protected ParameterString(
                            Node node
                        ) : base(node) {}
                    }

                    public abstract partial class TargetSet
                    : Node, _RequestFluentSections.ITarget<_RequestFluentNodes.TargetSet>
                          , _RequestFluentSections.IMessage<_RequestFluentNodes.OptionSet> {
                        /// <summary>
                        /// Target returns the same step type, so targets can repeat; Message ends
                        /// the target phase.
                        /// </summary>
                        public abstract TargetSet Target(
                            _RequestTarget target
                        );

                        public abstract TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget> factory
                        );
                                    
                        public abstract TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                        );

                        /// <summary>
                        /// Three forms: a ready message, a function using the message factory, or a
                        /// fluent message builder finished at Create.
                        /// </summary>
                        public abstract OptionSet Message(
                            _RequestMessage message
                        );
                                    
                        public abstract OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage> factory
                        );

                        public abstract OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage.Public.Fluent.Sections.ICreate> create
                        );

                        protected TargetSet(
                            Node node
                        ) : base(node) {}

                        protected TargetSet() {}
                    }

                    public abstract partial class Target
                    : Node, _RequestFluentSections.IRequester<_RequestFluentNodes.MessageFactory> {
                        /// <summary>
                        /// Adds the Requester target; the step it returns accepts only the message.
                        /// </summary>
                        public abstract _RequestFluentNodes.MessageFactory Requester();

                        protected Target() {}

                        protected Target(
                            Node node
                        ) : base(node) {}
                    }

                    public abstract partial class MessageFactory
                    : Node, _RequestFluentSections.IMessage<_RequestFluentNodes.OptionSet> {
                        /// <summary>
                        /// Same message forms as TargetSet, without the option of more targets.
                        /// </summary>
                        public abstract OptionSet Message(
                            _RequestMessage message
                        );
                                    
                        public abstract OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage> factory
                        );

                        public abstract OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage.Public.Fluent.Sections.ICreate> create
                        );

                        protected MessageFactory(
                            Node node
                        ) : base(node) {}
                    }

                    public abstract partial class OptionSet
                    : Node    
                    , _RequestFluentSections.IOption<_RequestFluentNodes.OptionSet>
                    , _RequestFluentSections.IOptions<_RequestFluentNodes.ReportSet>
                    , _RequestFluentSections.IReport<_RequestFluentNodes.Final>
                    , _RequestFluentSections.ICreate {
                        /// <summary>
                        /// Single options loop back to this step; the batch overload moves on to
                        /// ReportSet instead.
                        /// </summary>
                        public abstract OptionSet Option(
                            _RequestOption option
                        );
                                    
                        public abstract OptionSet Option(
                            Func<_RequestOption.Public.Factory, _RequestOption> factory
                        );

                        public abstract ReportSet Options(
                            params _RequestOption[] options
                        );

                        /// <summary>
                        /// Report skips straight to Final, leaving no more options.
                        /// </summary>
                        public abstract Final Report();

                        /// <summary>
                        /// Create is open as soon as the message is set; options and report may be
                        /// left out.
                        /// </summary>
                        public abstract Request Create();

                        public abstract Request Create(
                            out Request result
                        );

                        protected OptionSet(
                            Node node
                        ) : base(node) {}
                    }
                                
                    public abstract partial class ReportSet
                    : Node
                    , _RequestFluentSections.IReport<_RequestFluentNodes.Final>
                    , _RequestFluentSections.ICreate {
                        /// <summary>
                        /// After a batch of options only the report flag or Create remain.
                        /// </summary>
                        public abstract _RequestFluentNodes.Final Report();

                        public abstract Request Create();

                        public abstract Request Create(
                            out Request result
                        );

                        protected ReportSet(
                            Node node
                        ) : base(node) {}
                    }
                                
                    public abstract partial class Final
                    : Node, _RequestFluentSections.ICreate {
                        /// <summary>
                        /// Terminal step: only Create is left.
                        /// </summary>
                        public abstract Request Create();

                        public abstract Request Create(
                            out Request result
                        );

                        protected Final(
                            Node node
                        ) : base(node) {}
                    }
                }
            }
        }
    }
}
