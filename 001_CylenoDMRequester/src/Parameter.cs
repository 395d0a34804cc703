/*
 * Base type for values assigned to a request's parameters; the implicit string conversion lets a
 * plain string be assigned through the Parameters indexers.
 */
namespace Cyleno.DM.Requester {
    public partial class Request {
        public static new partial class Public {
            public abstract partial class Parameter {
                protected Parameter() {}

                public static implicit operator Parameter(
                    string value
                ) => new Request.Protected.ParameterTypes.String(value);
            }
        }
    }
}
