/*
 * Keeps an in-memory store of registers keyed by Id and answers call queries against it. Execute
 * wraps a Private.Response around a Call enumerator. The Call's Loop inspects the query's call
 * node: with a call path it creates or removes registers, and without one it reads or writes a
 * single register found by the Id in the call's key. Each result is yielded as a Portion block.
 * Because a register's Id comes from the shared Object counter, it serves directly as the
 * dictionary key.
 */
using System.Runtime.CompilerServices;
using Cyleno.DM.Requester.Server.Appliance;

namespace Cyleno.DM.Requester.Server.Inventory;

internal partial class Inventory
{
    #region Public
    /// <summary>
    /// One store per Inventory. Every Call built by Execute reads and changes this same instance,
    /// so a change made by one query is visible to later ones.
    /// </summary>
    public Public.Registers Registers { get; } = new Private.Registers();
    #endregion
    #region Execute
    /// <summary>
    /// Returns an already-completed task without processing the query. Loop is an async iterator,
    /// so its body runs only as its enumeration is advanced, not inside this call.
    /// </summary>
    public Task<Response> Execute(MessagePart query, CancellationToken cancellation)
    {
        return Task.FromResult(Private.Response.Create(this, query, cancellation));
    }
    #endregion
    #region Private
    private static class Private
    {
        #region Nested
        /// <summary>
        /// Stores registers in a dictionary keyed by Id and answers name lookups by scanning that
        /// dictionary.
        /// </summary>
        public class Registers : Inventory.Public.Registers
        {
            #region Interface
            public override System.Collections.Generic.IEnumerator<Register> GetEnumerator()
            {
                // Yields the dictionary's values, whose order the dictionary does not promise to
                // match creation order.
                return _Registers.Values.GetEnumerator(); 
            }
            #endregion
            #region Create
            public override Register Create(string name, short value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, short[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, short? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, short?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, int value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, int[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, int? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, int?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, float value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, float[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, float? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, float?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, double value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, double[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, double? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, double?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, string value)
            {
                // Register.Create builds a string register and takes a fresh Id from the Object
                // counter. That Id becomes the key; Dictionary.Add throws on a repeated key, and
                // the counter hands out a new value on each construction.
                var result = Register.Create(name, value);

                _Registers.Add(result.Id, result);

                return result;
            }

            public override Register Create(string name, string[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, bool value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, bool[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, bool? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, bool?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, sbyte value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, sbyte[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, sbyte? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, sbyte?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, byte value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, byte[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, byte? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, byte?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ushort value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ushort[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ushort? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ushort?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, uint value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, uint[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, uint? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, uint?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, long value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, long[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, long? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, long?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ulong value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ulong[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ulong? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, ulong?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.TimeSpan value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.TimeSpan[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.TimeSpan? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.TimeSpan?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.DateTime value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.DateTime[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.DateTime? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, System.DateTime?[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, char value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, char[] value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, char? value)
            {
                throw new System.NotSupportedException();
            }

            public override Register Create(string name, char?[] value)
            {
                throw new System.NotSupportedException();
            }
            #endregion
            #region Overrides
            /// <summary>
            /// The Dictionary indexer throws KeyNotFoundException for an Id that is not present,
            /// for example after Remove.
            /// </summary>
            public override Register this[ulong id] => _Registers[id];
            /// <summary>
            /// Linear scan over all entries using ordinal string equality. Several registers may
            /// match; no match yields an empty sequence.
            /// </summary>
            public override System.Collections.Generic.IEnumerable<Register> this[string name] => _Registers.Where(pair => pair.Value.Name == name).Select(pair => pair.Value);
            #endregion
            #region Remove
            public override bool Remove(ulong id)
            {
                // Dictionary.Remove ignores an Id that is absent and throws nothing in that case.
                _Registers.Remove(id);
                return true;
            }
            #endregion
            #region Members
            /// <summary>
            /// The register store itself. Keys are the registers' own Ids.
            /// </summary>
            private readonly Dictionary<ulong, Register> _Registers = new();
            #endregion
        }
        /// <summary>
        /// Ties the generic requester Response to a Call enumerator that runs against one
        /// Inventory.
        /// </summary>
        public class Response
            :
            Appliance.Requester.Response
        {
            #region Protected
            protected Response(Enumerator enumerator)
                :
                base(enumerator)
            {
            }
            #endregion
            #region Create
            /// <summary>
            /// Captures the inventory, query and token in a Call; no work is done until the
            /// Response is enumerated.
            /// </summary>
            public static global::Cyleno.DM.Requester.Server.Response Create(Inventory body, MessagePart query, CancellationToken cancellation)
            {
                return new Response(new Call(body, query, cancellation));
            }
            #endregion
            #region Nested
            /// <summary>
            /// Turns one call query into at most one Portion block computed from the inventory.
            /// </summary>
            private class Call
                :
                Appliance.Requester.Response.Enumerator
            {
                #region Constructor
                public Call(Inventory body, MessagePart query, CancellationToken cancellation)
                    :
                    base(query, cancellation)
                {
                    _Inventory = body;
                }
                #endregion
                #region Loop
                /// <summary>
                /// The token is marked EnumeratorCancellation, so a token passed to
                /// WithCancellation on the async enumeration also reaches this parameter.
                /// </summary>
                protected override async IAsyncEnumerable<Block> Loop(MessagePart query, [EnumeratorCancellation] CancellationToken cancellation)
                {
                    await Task.CompletedTask;

                    // A request that is not a call produces no blocks and ends at the final yield
                    // break.
                    if (query.Request.IsCall(out var callNode))
                    {
                        var callName = callNode.GetCallName();
                        var callArguments = callNode.GetCallArgumentsDictionary();

                        // hasPath and hasKey tell whether the call node carries each part; only
                        // hasPath decides the branch.
                        var path = callNode.GetCallPath(out var hasPath);

                        var key = callNode.GetKey(out var hasKey);

                        // A call path selects collection-level operations; without one, the call
                        // addresses a single register through the Id in its key.
                        if (hasPath)
                        {
                            switch (callName)
                            {
                                case @"Create":
                                {
                                    // Create converts the Name and Value arguments with
                                    // Convert.ToString and yields the new register's Id. For
                                    // example, Name "speed" with Value 42 stores a string register
                                    // whose Value is "42". If it is the first Object built in the
                                    // process, the yielded Id is 0.
                                    yield return Portion.Create(_Inventory.Registers.Create(Convert.ToString(callArguments["Name"]), Convert.ToString(callArguments["Value"])!).Id);
                                }
                                // Each case yields at most one block and then ends the
                                // enumeration.
                                yield break;
                                case @"Remove":
                                {
                                    // Convert.ToUInt64 accepts a numeric 7 or the string "7"
                                    // alike, and both select Id 7; a negative value throws
                                    // OverflowException. The yielded block carries the Boolean
                                    // from Registers.Remove.
                                    yield return Portion.Create(_Inventory.Registers.Remove(Convert.ToUInt64(callArguments["Id"])));
                                }
                                yield break;
                                // An unrecognised call name with a path yields no block.
                                default:
                                    yield break;
                            }
                        }
                        else
                        {
                            // This branch needs a key that carries an Id. The ! operator only
                            // silences the null check; it does not supply a key.
                            var id = Convert.ToUInt64(key!["Id"]);

                            // The lookup happens before the switch, so an absent Id throws
                            // KeyNotFoundException even for Remove or an unknown call name.
                            var register = _Inventory.Registers[id];

                            // The register must be a string register. The as-cast gives null for
                            // any other type, and reading Value then throws. name holds the value
                            // as it was before any Set below.
                            var name = (register as Register.String)!.Value;

                            switch (callName)
                            {
                                case @"Set":
                                {
                                    // Set goes through Generic.Set, which throws
                                    // InvalidCastException unless the argument is a string and
                                    // raises the register's Events when it succeeds. The block
                                    // yielded next carries name, which was read before this
                                    // assignment.
                                    _Inventory.Registers[id].Set(callArguments["Value"]);

                                    yield return Portion.Create(name);
                                }
                                yield break;
                                case @"Get":
                                {
                                    // Yields the register's current string value.
                                    yield return Portion.Create(name);
                                }
                                yield break;
                                // A pathless Remove and any unknown name yield no block, after the
                                // lookup above has already run.
                                case @"Remove":
                                default:
                                    yield break;
                            }
                        }
                    }
                    yield break;
                }
                #endregion
                #region Members
                /// <summary>
                /// The inventory whose register store this call reads and changes.
                /// </summary>
                private readonly Inventory _Inventory;
                #endregion
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
