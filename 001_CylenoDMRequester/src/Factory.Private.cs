/*
 * Supplies the concrete fluent steps for building a request. Each entry method of the factory
 * constructs a step without a source node, which creates a fresh builder core, so each chain
 * started from Request.Factory builds its own request. Each later step constructs the next step
 * from itself and passes the shared core along. It records its input in that core and returns the
 * new step, whose type limits which calls can follow. A chain runs parameters, targets, the
 * message, options and report, then Create; the Target() entry instead adds the Requester target
 * and goes on to the message.
 */
namespace Cyleno.DM.Requester {
    using Cyleno.DM.Requester.Target;

    using System;

    using _RequestFluentNodesParameterType = Cyleno.DM.Requester.Request.Public.Fluent.Nodes.ParameterType;
    using _RequestFluentNodesTargetSet = Cyleno.DM.Requester.Request.Public.Fluent.Nodes.TargetSet;
    using _RequestFluentNodesTarget = Cyleno.DM.Requester.Request.Public.Fluent.Nodes.Target;
    using _RequestTargetFactory = Cyleno.DM.Requester.Target.Target.Public.Factory;
    using _RequestTarget = Cyleno.DM.Requester.Target.Target;
    using _RequestMessage = Cyleno.DM.Requester.Message.Message;
    using _RequestOption = Cyleno.DM.Requester.Option.Option;

    public partial class Request {
        private static partial class Private {
            public partial class Factory: Public.Factory {
                /// <summary>
                /// Starts a new request with a named parameter; the returned step expects String()
                /// and then a value.
                /// </summary>
                public override _RequestFluentNodesParameterType Parameter(
                    string name
                ) => new Fluent.Imp.ParameterType(name);

                /// <summary>
                /// Same, and also hands out the parameter's id, which is 0 for the first parameter
                /// of a chain.
                /// </summary>
                public override _RequestFluentNodesParameterType Parameter(
                    string name,
                    out uint id
                ) => new Fluent.Imp.ParameterType(name, out id);

                /// <summary>
                /// Starts with an unnamed parameter, which can later be addressed only by the
                /// returned id.
                /// </summary>
                public override _RequestFluentNodesParameterType Parameter(
                    out uint id
                ) => new Fluent.Imp.ParameterType(out id);

                /// <summary>
                /// Starts a chain with no parameters whose next step can only pick the Requester
                /// target.
                /// </summary>
                public override _RequestFluentNodesTarget Target() => new Fluent.Imp.Target();

                /// <summary>
                /// Starts a chain with a target and no parameters; the next step allows more
                /// targets or the message.
                /// </summary>
                public override _RequestFluentNodesTargetSet Target(
                    _RequestTarget target
                ) => new Fluent.Imp.TargetSet(target);

                /// <summary>
                /// The target factory is stored and run only when Create builds the request.
                /// </summary>
                public override _RequestFluentNodesTargetSet Target(
                    Func<_RequestTargetFactory, _RequestTarget> factory
                ) => new Fluent.Imp.TargetSet(factory);

                /// <summary>
                /// The fluent target builder is stored and finished only when Create builds the
                /// request.
                /// </summary>
                public override _RequestFluentNodesTargetSet Target(
                    Func<_RequestTargetFactory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                ) => new Fluent.Imp.TargetSet(create);
            }

            public static partial class Fluent {
                /// <summary>
                /// Concrete steps: constructors that take a node share that node's core, and the
                /// others start a new one through the parameterless base constructor.
                /// </summary>
                public static class Imp {
                    public partial class ParameterSet: Public.Fluent.Nodes.ParameterSet {
                        /// <summary>
                        /// Reached after a parameter value; it allows another parameter or the
                        /// first target.
                        /// </summary>
                        public ParameterSet(
                            Public.Fluent.Nodes.Node node
                        ) : base(node) {}

                        /// <summary>
                        /// Opens the parameter in the shared core and moves on to its type step;
                        /// the id counter continues from earlier parameters of the same chain.
                        /// </summary>
                        public override ParameterType Parameter(string name) => this._SetParameter(
                            new ParameterType(this),
                            name
                        );
                                    
                        /// <summary>
                        /// Same as the named form, and also hands out the id assigned from the
                        /// shared counter.
                        /// </summary>
                        public override ParameterType Parameter(
                            string name,
                            out uint id
                        ) => this._SetParameter(
                            new ParameterType(this),
                            name,
                            out id
                        );
                                    
                        public override ParameterType Parameter(
                            out uint id
                        ) => this._SetParameter(
                            new ParameterType(this),
                            out id
                        );

                        /// <summary>
                        /// Leaves the parameter phase: the target is recorded and the chain moves
                        /// on to more targets or the message.
                        /// </summary>
                        public override Public.Fluent.Nodes.TargetSet Target(
                            _RequestTarget target
                        ) => this._SetTarget(
                            new TargetSet(this),
                            target
                        );
                                    
                        public override Public.Fluent.Nodes.TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget> factory
                        ) => this._SetTarget(
                            new TargetSet(this),
                            factory
                        );
                                    
                        public override TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                        ) => this._SetTarget(
                            new TargetSet(this),
                            create
                        );
                    }

                    public partial class ParameterType: Public.Fluent.Nodes.ParameterType {
                        /// <summary>
                        /// Continues an existing chain; the constructors below call no node
                        /// constructor and so start a new core.
                        /// </summary>
                        public ParameterType(
                            Public.Fluent.Nodes.Node node
                        ): base(node) {}

                        /// <summary>
                        /// Entry constructor used by the factory: it opens the named parameter in a
                        /// new core.
                        /// </summary>
                        public ParameterType(
                            string name
                        ) => this._SetParameter(this, name);

                        public ParameterType(
                            string name,
                            out uint id
                        ) => this._SetParameter(this, name, out id);

                        public ParameterType(
                            out uint id
                        ) => this._SetParameter(this, out id);

                        /// <summary>
                        /// Records nothing and only moves on; the value method that follows stores
                        /// the value.
                        /// </summary>
                        public override ParameterString String() => this._SetParameterString(new ParameterString(this));
                    }

                    public partial class ParameterString: Public.Fluent.Nodes.ParameterString {
                        public ParameterString(
                            Public.Fluent.Nodes.Node node
                        ): base(node) {}
                        
                        /// <summary>
                        /// Stores the value under the parameter opened just before and returns to
                        /// the parameter-or-target step.
                        /// </summary>
                        public override ParameterSet Value(
                            string value
                        ) => this._SetParameterValue(new ParameterSet(this), value);
                                    
                        /// <summary>
                        /// Array form of the same; the array goes to the core's array overload.
                        /// </summary>
                        public override ParameterSet Array(
                            string[] value
                        ) => this._SetParameterValue(new ParameterSet(this), value);
                    }

                    public partial class TargetSet: Public.Fluent.Nodes.TargetSet {
                        /// <summary>
                        /// Continues a chain; the three constructors below record their target in a
                        /// new core and serve as entry points.
                        /// </summary>
                        public TargetSet(
                            Public.Fluent.Nodes.Node node
                        ): base(node) {}

                        public TargetSet(
                            _RequestTarget target
                        ) => this._SetTarget(this, target);
                                    
                        public TargetSet(
                            Func<_RequestTargetFactory, _RequestTarget> factory
                        ) => this._SetTarget(this, factory);
                                    
                        public TargetSet(
                            Func<_RequestTargetFactory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                        ) => this._SetTarget(this, create);

                        /// <summary>
                        /// Further targets return this same step object, so any number can be added
                        /// before the message.
                        /// </summary>
                        public override Public.Fluent.Nodes.TargetSet Target(
                            _RequestTarget target
                        ) => this._SetTarget( this, target);
                                    
                        public override Public.Fluent.Nodes.TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget> factory
                        ) => this._SetTarget(this, factory);
                                    
                        public override TargetSet Target(
                            Func<_RequestTargetFactory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                        ) => this._SetTarget(this, create);

                        /// <summary>
                        /// Records the message and moves to the options step, from which Create is
                        /// already allowed.
                        /// </summary>
                        public override Public.Fluent.Nodes.OptionSet Message(
                            _RequestMessage message
                        ) => this._SetMessage(new OptionSet(this), message);
                                    
                        public override Public.Fluent.Nodes.OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage> factory
                        ) => this._SetMessage(new OptionSet(this), factory);

                        public override Public.Fluent.Nodes.OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage.Public.Fluent.Sections.ICreate> create
                        ) => this._SetMessage(new OptionSet(this), create);
                    }

                    public partial class Target : Public.Fluent.Nodes.Target {
                        public Target(
                            Public.Fluent.Nodes.Node node
                        ) : base(node) {}

                        /// <summary>
                        /// Entry point from Factory.Target(): it creates a new core with no
                        /// parameters or targets.
                        /// </summary>
                        public Target() {}

                        /// <summary>
                        /// Adds the Requester target built by the target factory at once, as a
                        /// ready target, then expects the message.
                        /// </summary>
                        public override Public.Fluent.Nodes.MessageFactory Requester() => this._SetTarget(
                            new MessageFactory(this),
                            _RequestTarget.Factory.Requester()
                        );
                    }

                    public partial class MessageFactory : Public.Fluent.Nodes.MessageFactory {
                        /// <summary>
                        /// Reached only through Requester(); the message is its sole way on.
                        /// </summary>
                        public MessageFactory(
                            Public.Fluent.Nodes.Node node
                        ) : base(node) {}

                        public override Public.Fluent.Nodes.OptionSet Message(
                            _RequestMessage message
                        ) => this._SetMessage(new OptionSet(this), message);
                                    
                        public override Public.Fluent.Nodes.OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage> factory
                        ) => this._SetMessage(new OptionSet(this), factory);
                                    
                        public override Public.Fluent.Nodes.OptionSet Message(
                            Func<_RequestMessage.Public.Factory, _RequestMessage.Public.Fluent.Sections.ICreate> create
                        ) => this._SetMessage(new OptionSet(this), create);
                    }

                    public partial class OptionSet: Public.Fluent.Nodes.OptionSet {
                        /// <summary>
                        /// Reached after the message; the request can already be created here
                        /// without options.
                        /// </summary>
                        public OptionSet(
                            Public.Fluent.Nodes.Node node
                        ) : base(node) {}
                                    
                        /// <summary>
                        /// Each single option returns a new options step on the same core, so
                        /// options can be chained.
                        /// </summary>
                        public override Public.Fluent.Nodes.OptionSet Option(
                            _RequestOption option
                        ) => this._SetOption(new OptionSet(this), option);
                                    
                        public override Public.Fluent.Nodes.OptionSet Option(
                            Func<_RequestOption.Public.Factory, _RequestOption> factory
                        ) => this._SetOption(new OptionSet(this), factory);

                        /// <summary>
                        /// A batch of options ends the option phase: the next step offers only
                        /// Report and Create.
                        /// </summary>
                        public override Public.Fluent.Nodes.ReportSet Options(
                            params _RequestOption[] options
                        ) => this._SetOptions(new ReportSet(this), options);

                        /// <summary>
                        /// Sets the report flag and skips to the final step.
                        /// </summary>
                        public override Public.Fluent.Nodes.Final Report() => this._SetReport(new Final(this));
                                    
                        /// <summary>
                        /// Builds from the shared core; every create step after this point
                        /// delegates to the same Create.
                        /// </summary>
                        public override Request Create() => this._Create();

                        public override Request Create(
                            out Request result
                        ) => this._Create(out result);
                    }
                                
                    public partial class ReportSet: Public.Fluent.Nodes.ReportSet {
                        /// <summary>
                        /// Reached after a batch of options; only the report flag or Create may
                        /// follow.
                        /// </summary>
                        public ReportSet(
                            Public.Fluent.Nodes.Node node
                        ) : base(node) {}

                        public override Final Report() => this._SetReport(new Final(this));

                        public override Request Create() => this._Create();

                        public override Request Create(
                            out Request result
                        ) => this._Create(out result);
                    }
                                
                    public partial class Final: Public.Fluent.Nodes.Final {
                        /// <summary>
                        /// Last step, where only Create remains.
                        /// </summary>
                        public Final(
                            Public.Fluent.Nodes.Node node
                        ) : base(node) {}

                        public override Request Create() => this._Create();

                        public override Request Create(
                            out Request result
                        ) => this._Create(out result);
                    }
                }
            }
        }
    }
}
