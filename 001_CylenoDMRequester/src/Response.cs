using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyleno.DM.Requester
{
    /// <summary>
    /// Represents a response communicated from one Requester to another.
    /// </summary>
    public abstract class Response
    {
        /// <summary>
        /// Represents the identity of a <c>Response</c>.
        /// </summary>
        public abstract class Identity
        {
            /// <summary>
            /// Represents an empty identity.
            /// </summary>
            public static Identity Empty { get; } = new EmptyIdentity();

            /// <summary>
            /// Represents the empty identity.
            /// </summary>
            protected class EmptyIdentity : Identity
            {
            }
        }
        /// <summary>
        /// Represents the reference dictionary of sections of this response.
        /// </summary>
        public static class Section
        {
            /// <summary>
            /// Represents the section of raw content of this response.
            /// </summary>
            public static int Raw = unchecked((int) 0xffffffff); // -1

            /// <summary>
            /// Represents the section of specific content of this response.
            /// </summary>
            public static int Specific = unchecked((int) 0xfffffffe); // -2
        }
        /// <summary>
        /// The identifier of this <c>Response</c> matching the one of its associated <c>Request</c>.
        /// </summary>
        public abstract Identity Id { get; }
        /// <summary>
        /// Disposes the access to this <c>Response</c>.
        /// As a result no further querying is possible.
        /// </summary>
        public abstract Task Dismiss();
        /// <summary>
        /// Blocks of this response's content, read in sequence. Internal, so only the library
        /// itself walks the result. A dismissed response offers no further querying, so enumeration
        /// belongs before calling Dismiss.
        /// </summary>
        internal abstract IAsyncEnumerator<Block> Result { get; }
    }
}
