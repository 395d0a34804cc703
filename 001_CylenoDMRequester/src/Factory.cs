/*
 * Declares the public entry points for starting a request chain: a named or unnamed parameter, the
 * Requester target, or a target given ready, by factory or by fluent builder. The constructor is
 * protected, so only derived factories can be created, and Request.Factory exposes the concrete
 * one.
 */
namespace Cyleno.DM.Requester {
    using System;

    using _RequestFluentNodesParameterType = Cyleno.DM.Requester.Request.Public.Fluent.Nodes.ParameterType;
    using _RequestFluentNodesTargetSet = Cyleno.DM.Requester.Request.Public.Fluent.Nodes.TargetSet;
    using _RequestFluentNodesTarget = Cyleno.DM.Requester.Request.Public.Fluent.Nodes.Target;
    using _RequestTargetFactory = Cyleno.DM.Requester.Target.Target.Public.Factory;

    public partial class Request {
        public static new partial class Public {
            public abstract partial class Factory {
                public abstract _RequestFluentNodesParameterType Parameter(string name);
                public abstract _RequestFluentNodesParameterType Parameter(string name, out uint id);
                public abstract _RequestFluentNodesParameterType Parameter(out uint id);

                /// <summary>
                /// Begins a chain with no parameters that must pick the Requester target next.
                /// </summary>
                public abstract _RequestFluentNodesTarget Target();

                public abstract _RequestFluentNodesTargetSet Target(
                    Target.Target target
                );

                public abstract _RequestFluentNodesTargetSet Target(
                    Func<_RequestTargetFactory, Target.Target> factory
                );

                public abstract _RequestFluentNodesTargetSet Target(
                    Func<_RequestTargetFactory, Target.Target.Public.Fluent.Sections.ICreate> create
                );

                protected Factory() { }
            }
        }
    }
}
