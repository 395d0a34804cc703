/*
 * Declares the abstract register store that Inventory exposes: creating a register from a name and
 * a value, looking registers up by Id or by name, removing by Id, and enumerating. Creation is
 * offered for each listed element type in four shapes: plain, array, nullable and array of
 * nullable. Every overload returns the created Register, and that register's Id is what the Id
 * indexer and Remove expect. The class only fixes this contract; how registers are built and
 * stored belongs to the implementing subclass.
 */
namespace Cyleno.DM.Requester.Server.Inventory;
partial class Inventory
{
    public static class Public
    {
        #region Nested
        /// <summary>
        /// Enumerable over Register; each implementation decides the enumeration order.
        /// </summary>
        public abstract class Registers
            :
            System.Collections.Generic.IEnumerable<Register>
        {
            #region Interface
            /// <summary>
            /// The non-generic enumerator forwards to the abstract generic one, so a subclass
            /// implements enumeration only once.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
            #endregion
            #region Create
            /// <summary>
            /// The overload is chosen at compile time from the static type of value. Create("x",
            /// (short)5) picks this overload, while Create("x", 5) picks the int overload, because
            /// the literal 5 is an int.
            /// </summary>
            public abstract Register Create(string name, short value);
            public abstract Register Create(string name, short[] value);
            /// <summary>
            /// A bare null argument matches many overloads at once, so a caller needs a typed null
            /// such as (short?)null to reach this one.
            /// </summary>
            public abstract Register Create(string name, short? value);
            public abstract Register Create(string name, short?[] value);
            public abstract Register Create(string name, int value);
            public abstract Register Create(string name, int[] value);
            public abstract Register Create(string name, int? value);
            public abstract Register Create(string name, int?[] value);
            public abstract Register Create(string name, float value);
            public abstract Register Create(string name, float[] value);
            public abstract Register Create(string name, float? value);
            public abstract Register Create(string name, float?[] value);
            public abstract Register Create(string name, double value);
            public abstract Register Create(string name, double[] value);
            public abstract Register Create(string name, double? value);
            public abstract Register Create(string name, double?[] value);
            /// <summary>
            /// string is a reference type and has no separate nullable overload, so a null string
            /// also comes through here.
            /// </summary>
            public abstract Register Create(string name, string value);
            public abstract Register Create(string name, string[] value);
            public abstract Register Create(string name, bool value);
            public abstract Register Create(string name, bool[] value);
            public abstract Register Create(string name, bool? value);
            public abstract Register Create(string name, bool?[] value);
            public abstract Register Create(string name, sbyte value);
            public abstract Register Create(string name, sbyte[] value);
            public abstract Register Create(string name, sbyte? value);
            public abstract Register Create(string name, sbyte?[] value);
            public abstract Register Create(string name, byte value);
            public abstract Register Create(string name, byte[] value);
            public abstract Register Create(string name, byte? value);
            public abstract Register Create(string name, byte?[] value);
            public abstract Register Create(string name, ushort value);
            public abstract Register Create(string name, ushort[] value);
            public abstract Register Create(string name, ushort? value);
            public abstract Register Create(string name, ushort?[] value);
            public abstract Register Create(string name, uint value);
            public abstract Register Create(string name, uint[] value);
            public abstract Register Create(string name, uint? value);
            public abstract Register Create(string name, uint?[] value);
            public abstract Register Create(string name, long value);
            public abstract Register Create(string name, long[] value);
            public abstract Register Create(string name, long? value);
            public abstract Register Create(string name, long?[] value);
            public abstract Register Create(string name, ulong value);
            public abstract Register Create(string name, ulong[] value);
            public abstract Register Create(string name, ulong? value);
            public abstract Register Create(string name, ulong?[] value);
            /// <summary>
            /// TimeSpan and DateTime follow the same four shapes as the numeric types.
            /// </summary>
            public abstract Register Create(string name, System.TimeSpan value);
            public abstract Register Create(string name, System.TimeSpan[] value);
            public abstract Register Create(string name, System.TimeSpan? value);
            public abstract Register Create(string name, System.TimeSpan?[] value);
            public abstract Register Create(string name, System.DateTime value);
            public abstract Register Create(string name, System.DateTime[] value);
            public abstract Register Create(string name, System.DateTime? value);
            public abstract Register Create(string name, System.DateTime?[] value);
            public abstract Register Create(string name, char value);
            public abstract Register Create(string name, char[] value);
            public abstract Register Create(string name, char? value);
            public abstract Register Create(string name, char?[] value);
            #endregion
            #region Overrides
            /// <summary>
            /// Finds exactly one register by the Id carried on the Register that Create returned.
            /// </summary>
            public abstract Register this[ulong id] { get; }
            /// <summary>
            /// Names are not keys. One name may match several registers, so lookup by name returns
            /// a sequence.
            /// </summary>
            public abstract IEnumerable<Register> this[string name] { get; }
            #endregion
            #region Remove
            /// <summary>
            /// Removal is by Id only, because a name can identify more than one register.
            /// </summary>
            public abstract bool Remove(ulong id);
            #endregion
            #region IEnumerable
            /// <summary>
            /// The generic enumerator, which the non-generic interface method delegates to.
            /// </summary>
            public abstract System.Collections.Generic.IEnumerator<Register> GetEnumerator();
            #endregion
        }
        #endregion
    }
}
