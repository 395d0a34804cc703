namespace Cyleno.DM.Requester {
    using System;
    using System.Collections.Generic;

    public partial class Request {
        protected static new partial class Protected {
            public partial class Parameters {
                /// <summary>
                /// A parameter declared with a string array value; ids and names as in the string
                /// form.
                /// </summary>
                public void Add(
                    uint id,
                    string? name,
                    string[] value
                ) {
                    this._Id.Add(id, new ParameterTypes.StringArray(value));

                    // A null name leaves the parameter reachable by its id only.
                    if(name != null) {
                        this._Name.Add(name, id);
                    }
                }
            }

            public static partial class ParameterTypes {
                /// <summary>
                /// Binds to string-array value nodes, as String binds to string ones.
                /// </summary>
                public partial class StringArray : Parameter {
                    /// <summary>
                    /// This holds the caller's array itself, not a copy, so later changes to its
                    /// elements show in nodes bound afterwards.
                    /// </summary>
                    private              string[]                                           _Value;
                    private readonly List<Interaction.INode.Value<string[]>>                _Nodes = [];

                    public StringArray(
                        string[] value
                    ) => this._Value = value;

                    protected override Parameter Bind(
                        Interaction.INode node
                    ) {
                        // Any other node kind is refused before anything is recorded.
                        if(node is not Interaction.INode.Value<string[]> value) {
                            throw new InvalidOperationException("A string array parameter binds to string array values only");
                        }

                        // The node is kept before it is set, so a later Source assignment reaches
                        // it as well.
                        this._Nodes.Add(value);
                        value.Set(this._Value);

                        return this;
                    }

                    public override Public.Parameter Source {
                        set {
                            if(value is not StringArray parameter) {
                                throw new InvalidCastException("A string array parameter takes a string array value");
                            }

                            // A node bound later receives this value too.
                            this._Value = parameter._Value;
                            // Nodes already bound get the new array in the order they were bound.
                            // A Set that throws stops the loop part-way.
                            foreach(Interaction.INode.Value<string[]> node in this._Nodes) {
                                node.Set(parameter._Value);
                            }
                        }
                    }
                }
            }
        }
    }
}
