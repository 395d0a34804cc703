/*
 * Stores a request's parameters by id, with an optional name that maps to the id, and routes
 * binding and value assignment to the stored parameter.
 */
namespace Cyleno.DM.Requester {
    using System.Collections.Generic;
    using System;

    using Cyleno.DM.Requester.Interaction;

    public partial class Request {
        protected static new partial class Protected {
            public partial class Parameters: Public.Parameters {
                private readonly Dictionary<uint, ParameterTypes.Parameter> _Id     = [];
                /// <summary>
                /// Names resolve through the id, so a named parameter is one stored object
                /// reachable both ways.
                /// </summary>
                private readonly Dictionary<string, uint>                   _Name   = [];

                public void Add(
                    uint id,
                    string? name,
                    string value
                ) {

                    // Dictionary.Add throws ArgumentException on a duplicate id or a duplicate
                    // name.
                    this._Id.Add(id, new ParameterTypes.String(value));

                    if(name != null) {
                        this._Name.Add(name, id);
                    }
                }

                public bool Contains(
                    uint id
                ) => this._Id.ContainsKey(id);

                public bool Contains(
                    string name
                ) => this._Name.ContainsKey(name);

                /// <summary>
                /// Unknown ids or names throw KeyNotFoundException; += stores Bind's result back
                /// under the same id.
                /// </summary>
                public void Bind(
                    uint id,
                    INode node
                ) => this._Id[id] += node;
                                
                public void Bind(
                    string name,
                    INode node
                ) => this._Id[this._Name[name]] += node;

                /// <summary>
                /// Write-only: assigning updates the stored value and every node bound to it, e.g.
                /// Parameters["x"] = "v" after Create.
                /// </summary>
                public override Public.Parameter this[uint id] {
                    set => this._Id[id].Source = value;
                }

                public override Public.Parameter this[string name] {
                    set => this._Id[this._Name[name]].Source = value;
                }
            }
        }
    }
}
