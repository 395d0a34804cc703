/*
 * Public write-only view of a request's parameters, addressed by id or by name.
 */
namespace Cyleno.DM.Requester {
    public partial class Request {
        public static new partial class Public {
            public abstract partial class Parameters {
                public abstract Parameter this[uint id] { set; }
                public abstract Parameter this[string id] { set; }
            }
        }
    }
}
