/*
 * Collects everything a fluent request chain supplies (parameters, targets, a message, options and
 * a report flag) and turns it into a request tree when Create is called. The Set methods only
 * record input, and target, message and option factories run inside Create. Create appends Target
 * and Message containers under a root that already holds a Version value, and copies each target
 * and the message into them. It then finds each message parameter's node by its path, binds it to
 * the matching stored parameter, and adds Options and Report containers only when needed. The
 * parameter store and the root go into the returned client request.
 */
namespace Cyleno.DM.Requester {
    using System.Collections.Generic;
    using System.Linq;
    using System;

    using Cyleno.DM.Requester.Interaction;
    using Cyleno.DM.Requester.Message;
    using Cyleno.DM.Requester.Option;
    using Cyleno.DM.Requester.Target;
    using Cyleno.DM.Requester.Client;

    using _RequestLabel = Cyleno.DM.Requester.Request.label;
    using _RequestMessage = Cyleno.DM.Requester.Message.Message;
    using _RequestOption = Cyleno.DM.Requester.Option.Option;
    using _RequestTarget = Cyleno.DM.Requester.Target.Target;

    public partial class Request {
        public static new partial class Public {
            public static partial class Fluent {
                private partial class Core {
                    /// <summary>
                    /// Root container named by the Request label; every section container built
                    /// below is appended to it in the order Create runs.
                    /// </summary>
                    private readonly INode.Container _Root = INode.CreateBranch(_RequestLabel.Request._Name);
                    private Request.Protected.Parameters _Parameters = new Request.Protected.Parameters();
                    private List<_RequestTarget> _Targets = [];
                    private List<Func<_RequestTarget.Public.Factory, _RequestTarget>> _TargetFactories = [];
                    private List<_RequestOption> _Options = [];
                    private List<Func<_RequestOption.Public.Factory, _RequestOption>> _OptionFactory = [];
                    /// <summary>
                    /// Ids come from this counter, so the first parameter of a chain gets 0, the
                    /// second 1, and so on.
                    /// </summary>
                    private uint _NextParameterId = 0;
                    /// <summary>
                    /// Id and name of the parameter most recently opened by SetParameter;
                    /// SetParameterValue stores its value under these two.
                    /// </summary>
                    private uint _CurrentParameterId = 0;
                    private string? _CurrentParameterName = null;
                    /// <summary>
                    /// When both a direct message and a factory are set, Create uses the direct
                    /// message, whichever was set last.
                    /// </summary>
                    private _RequestMessage? _Message = null;
                    private Func<_RequestMessage.Public.Factory, _RequestMessage>? _MessageFactory = null;
                    private bool _Report = false;

                    public Core() {
                        // Every request tree starts with a Version value of "2.0" ahead of any
                        // section container.
                        this._Root.AppendValue(_RequestLabel.Request.Version._Name, "2.0");
                    }

                    /// <summary>
                    /// Opens a new parameter: it records the name (null for id-only parameters) and
                    /// hands out the fresh id, but nothing is stored until a value follows.
                    /// </summary>
                    public void SetParameter(
                        string? name,
                        out uint id
                    ) {
                        this._CurrentParameterName = name;
                        id = this._CurrentParameterId = this._NextParameterId;

                        this._NextParameterId++;
                    }

                    /// <summary>
                    /// Stores the value under the parameter last opened; the name may still be
                    /// null, which the store takes as an id-only entry, and a second value for the
                    /// same opened id makes Dictionary.Add throw ArgumentException.
                    /// </summary>
                    public void SetParameterValue(
                        string value
                    ) => this._Parameters.Add(this._CurrentParameterId, this._CurrentParameterName!, value);

                    public void SetParameterValue(
                        string[] value
                    ) => this._Parameters.Add(this._CurrentParameterId, this._CurrentParameterName!, value);

                    /// <summary>
                    /// Binds a node to a parameter that is already stored, which sets the node's
                    /// value at once; the id or name must exist in the store.
                    /// </summary>
                    public void SetBind(
                        uint    id,
                        INode   node
                    ) => this._Parameters.Bind(id, node);

                    public void SetBind(
                        string  name,
                        INode   node
                    ) => this._Parameters.Bind(name, node);

                    public void SetTarget(
                        _RequestTarget target
                    ) => this._Targets.Add(target);
                    
                    public void SetTarget(
                        Func<_RequestTarget.Public.Factory, _RequestTarget> factory
                    ) => this._TargetFactories.Add(factory);
                    
                    /// <summary>
                    /// The fluent target builder is wrapped in a factory that finishes it with
                    /// Create, so it runs only when the request is built.
                    /// </summary>
                    public void SetTarget(
                        Func<_RequestTarget.Public.Factory, _RequestTarget.Public.Fluent.Sections.ICreate> create
                    ) => this._TargetFactories.Add(factory => {
                        return create(factory).Create();
                    });

                    public void SetMessage(
                        _RequestMessage message
                    ) => this._Message = message;

                    public void SetMessage(
                        Func<_RequestMessage.Public.Factory, _RequestMessage> factory
                    ) => this._MessageFactory = factory;

                    /// <summary>
                    /// Replaces any earlier message factory; the builder is finished with Create
                    /// only when the request is built.
                    /// </summary>
                    public void SetMessage(
                        Func<_RequestMessage.Public.Factory, _RequestMessage.Public.Fluent.Sections.ICreate> create
                    ) => this._MessageFactory = factory => {
                        return create(factory).Create();
                    };

                    public void SetOption(
                        _RequestOption option
                    ) => this._Options.Add(option);
                    
                    public void SetOption(
                        Func<_RequestOption.Public.Factory, _RequestOption> factory
                    ) => this._OptionFactory.Add(factory);

                    public void SetOptions(
                        _RequestOption[] options
                    ) => this._Options.AddRange(options);

                    public void SetReport() => this._Report = true;

                    /// <summary>
                    /// Builds into the shared root: each call appends its section containers and
                    /// binds the message parameters into the new copy.
                    /// </summary>
                    public Request Create() {
                        INode.Container target  = this._Root.AppendContainer(_RequestLabel.Request.Target._Name);
                        INode.Container message = this._Root.AppendContainer(_RequestLabel.Request.Message._Name);

                        // Direct targets come first, then factory-made ones, each group in
                        // registration order; the factories are invoked only here.
                        foreach(_RequestTarget target_ in this._Targets.Concat(this._TargetFactories.Select(target => target(_RequestTarget.Factory)))) {
                            // A composite adds one container per child, holding a copy of that
                            // child's first node; any other target is copied whole into its own
                            // container.
                            if(target_ is _RequestTarget.Public.Composite composite) {
                                foreach(INode node in composite) {
                                    target.AppendContainer().Append((INode.Container) node[0].Replicate());
                                }
                            } else {
                                target.AppendContainer().Append((INode.Container) target_.Replicate());
                            }
                        }

                        // The direct message wins; otherwise the factory is invoked, so one of the
                        // two must have been set before Create.
                        _RequestMessage message_ = this._Message ?? this._MessageFactory!(_RequestMessage.Factory);
                        // The message is copied and parameter paths are resolved in the copy, so
                        // the bound nodes belong to this request's tree and not to the message
                        // object.
                        INode.Container container = (INode.Container) message_.Replicate();

                        message.Append(container);

                        // A parameter that carries an id or a name must already have a stored
                        // value, or building stops with ArgumentOutOfRangeException.
                        foreach(_RequestMessage.Public.Parameter parameter in message_.Parameters) {
                            if(parameter.Id != null) {
                                if(!this._Parameters.Contains(parameter.Id.Value)) {
                                    throw new ArgumentOutOfRangeException("todo");
                                }
                            } else if(parameter.Name != null) {
                                if(!this._Parameters.Contains(parameter.Name)) {
                                    throw new ArgumentOutOfRangeException("todo");
                                }
                            }

                            // Walks the copied message along the parameter path: for a path [a, b,
                            // c] the node found is container[a][b][c].
                            INode result = parameter.Path
                                .Skip(1)
                                .Aggregate(
                                    container[parameter.Path[0]],
                                    (name, id) => name[id]
                                );

                            // Binding sets the node to the stored value right away; a parameter
                            // with neither id nor name has its path resolved but stays unbound.
                            if(parameter.Id != null) {
                                this._Parameters.Bind(parameter.Id.Value, result);
                            } else if(parameter.Name != null) {
                                this._Parameters.Bind(parameter.Name, result);
                            }
                        }

                        // The Options container is added only when at least one option or option
                        // factory exists, with direct options ahead of factory-made ones.
                        if(this._Options.Count != 0 || this._OptionFactory.Count != 0) {
                            INode.Container options = this._Root.AppendContainer(_RequestLabel.Request.Options._Name);

                            foreach(_RequestOption option in this._Options.Concat(this._OptionFactory.Select(factory => factory(_RequestOption.Factory)))) {
                                options.Append((INode.Container) option.Replicate());
                            }
                        }

                        if(this._Report) {
                            this._Root.AppendContainer(_RequestLabel.Request.Report._Name);
                        }

                        // The returned request shares this builder's parameter store, so assigning
                        // a parameter on it later updates the bound nodes in the tree.
                        return new Client.Request(this._Parameters, this._Root);
                    }

                    /// <summary>
                    /// Returns the built request and also hands it out through result, so it can be
                    /// captured inside an expression.
                    /// </summary>
                    public Request Create(
                        out Request result
                    ) => result = this.Create();
                }
            }
        }
    }
}
