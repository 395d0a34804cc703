/*
 * Holds parameter values together with the tree nodes they feed. Binding a node stores it and sets
 * it to the current value, and assigning a new source copies that value into the parameter and
 * into each node bound so far. The + operator is how binding is reached, as in the parameter
 * store's _Id[id] += node.
 */
namespace Cyleno.DM.Requester {
    using Cyleno.DM.Requester.Interaction;

    using System.Collections.Generic;
    using System;

    public partial class Request {
        protected static new partial class Protected {
            public static partial class ParameterTypes {
                public abstract partial class Parameter : Public.Parameter {
                    /// <summary>
                    /// Setter only: takes the value from another parameter of the same kind and
                    /// pushes it to every bound node.
                    /// </summary>
                    public abstract Public.Parameter Source { set; }

                    protected abstract Parameter Bind(
                        Interaction.INode node
                    );

                    /// <summary>
                    /// Returns Bind's result, so p += node stores that result back into p; String
                    /// returns itself, which keeps the same object in place.
                    /// </summary>
                    public static Parameter operator +(
                        Parameter   parameter,
                        INode       node
                    ) => parameter.Bind(node);
                }

                public partial class String : Parameter {
                    private              string                                             _Value;
                    /// <summary>
                    /// Nodes bound so far; each later Source assignment updates all of them.
                    /// </summary>
                    private readonly List<Interaction.INode.Value<string>>                  _Nodes = [];

                    public String(
                        string value
                    ) => this._Value = value;

                    protected override Parameter Bind(
                        Interaction.INode node
                    ) {
                        // Only string value nodes can be bound; any other node fails with
                        // InvalidOperationException.
                        if(node is not Interaction.INode.Value<string> value) {
                            throw new InvalidOperationException("todo");
                        }

                        this._Nodes.Add(value);
                        // The node receives the current value as soon as it is
                        // bound.
                        value.Set(this._Value);

                        return this;
                    }

                    public override Public.Parameter Source {
                        set {
                            // The source must also be a String; a plain string assigned through
                            // the implicit conversion meets this.
                            if(value is not String parameter) {
                                throw new InvalidCastException("todo");
                            }

                            // _Value takes the new value too, so a node bound later receives
                            // the same value as the nodes already bound.
                            this._Value = parameter._Value;
                            foreach(Interaction.INode.Value<string> node in this._Nodes) {
                                node.Set(parameter._Value);
                            }
                        }
                    }
                }
            }
        }
    }
}
