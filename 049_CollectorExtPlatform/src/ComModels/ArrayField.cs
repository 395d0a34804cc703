/*
 * Represents a field whose value, produced by a delegate handed to the base Field, is a sequence,
 * and lets callers enumerate, count, compare and serialize it to XML. Enumeration and counting
 * read Value and treat null as empty. Equals first checks Hash and Name, then compares the items
 * in order. CalcHashCode feeds the hash, and SerializeInternal writes each item either as its own
 * XML or as an item entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Collector.ExtPlatform.Extensions;
using MelneRio.Collector;

namespace Collector.ExtPlatform.ComModels
{
    public class ArrayField : Field, IArrayField, IEnumerable
    {
        /// <summary>
        /// The delegate is typed as Func&lt;IEnumerable&gt;, so whatever it returns must be a
        /// sequence or null.
        /// </summary>
        public ArrayField(string fieldName, Func<IEnumerable> valueFunc, Type type) : base(fieldName, valueFunc, type)
        {

        }

        /// <summary>
        /// Both GetEnumerator forms share one body, and a null Value enumerates as empty instead of
        /// throwing.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            var val = (IEnumerable)Value;
            return (val ?? Enumerable.Empty<object>()).GetEnumerator();
        }

        public IEnumerator GetEnumerator()
        {
            var val = (IEnumerable)Value;
            return (val ?? Enumerable.Empty<object>()).GetEnumerator();
        }

        public int Count
        {
            get { return LazyCount.Value; }
        }

        /// <summary>
        /// A new Lazy is built on each read, so every Count re-reads Value. Arrays use Length,
        /// other sequences are walked once (a List of three strings counts 3 by iteration), and
        /// null or a non-sequence gives 0.
        /// </summary>
        private Lazy<int> LazyCount
        {
            get
            {
                return new Lazy<int>(() =>
                {
                    var val = Value;
                    if (val is Array arr)
                    {
                        // int and other primitives
                        return arr.Length;
                    }

                    if (val is IEnumerable enumerable)
                    {
                        int count = 0;
                        foreach (object item in enumerable)
                            count++;
                        return count;
                    }

                    return 0;
                });
            }
        }

        public override bool Equals(object obj)
        {
            var another = obj as ArrayField;
            if (another == null)
                return false;

            if (ReferenceEquals(this, another))
                return true;

            // Cheap checks come first: a Hash mismatch, or a name that differs beyond case, ends
            // the comparison before any items are walked.
            if (Hash != another.Hash || !Name.EqualsOrdinal(another.Name))
                return false;

            // String sequences compare item by item in order, case-sensitively under the invariant
            // culture, so [a, b] equals [a, b] but not [b, a] or [A, b].
            if (Value is IEnumerable<string> arr1 && another.Value is IEnumerable<string> arr2)
                return arr1.SequenceEqual(arr2, StringComparer.InvariantCulture);

            // If only one side is null the fields differ, and both null counts as equal.
            if (Value == null || another.Value == null)
                return Value == null && another.Value == null;

            return ((IEnumerable)Value).Cast<object>().SequenceEqual(((IEnumerable)another.Value).Cast<object>());
        }

        public override int GetHashCode()
        {
            return Hash;
        }

        #region ISerializable
        public override void SerializeInternal(XmlWriter writer)
        {
            writer.WriteStartElement("field");
            writer.WriteAttributeString("name", Name);
            // Element types that implement IObject are written as "Object", and the others use the
            // CLR short name, such as "Int32" for int.
            writer.WriteAttributeString("type", typeof(IObject).IsAssignableFrom(ElementType) ? "Object" : ElementType.Name);
            writer.WriteAttributeString("array", "true");
            var collection = (IEnumerable)Value;
            writer.WriteStartElement("array");
            if (collection != null)
            {
                // Items that serialize themselves write their own XML. The rest become item
                // elements with a value attribute, so [1, 2] yields an array holding item
                // value="1" and item value="2". A null Value leaves an empty array element.
                foreach (object element in collection)
                {
                    var isSerializableElement = element as ISerializableInternal;
                    if (isSerializableElement != null)
                    {
                        isSerializableElement.SerializeInternal(writer);
                    }
                    else
                    {
                        writer.WriteStartElement("item");
                        string stringValue;
                        // DateTime uses the round-trip "O" format. Other values convert with
                        // invariant culture, so 1.5 becomes "1.5" on any machine.
                        if (element is DateTime dt)
                            stringValue = dt.ToString("O");
                        else
                            stringValue = Convert.ToString(element, CultureInfo.InvariantCulture);

                        writer.WriteAttributeString("value", stringValue);
                        writer.WriteEndElement();
                    }
                }
            }
            // The two end calls close array and then field, matching the two starts above.
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        #endregion

        protected override int CalcHashCode()
        {
            // String sequences are XOR-hashed ignoring case and order, so [a, A] cancels to the
            // same hash as an empty list. Other sequences XOR their elements' hashes, and any
            // other value uses its own GetHashCode.
            int hashCode = StringComparer.OrdinalIgnoreCase.GetHashCode(Name ?? string.Empty) * 397;
            if (Value is IEnumerable<string> arr)
                hashCode ^= arr.Aggregate(0, (i, s) => i ^ StringComparer.OrdinalIgnoreCase.GetHashCode(s));
            else if (Value is IEnumerable seq)
                hashCode ^= seq.Cast<object>().Aggregate(0, (i, o) => i ^ (o?.GetHashCode() ?? 0));
            else
                hashCode ^= Value?.GetHashCode() ?? 0;

            return hashCode;
        }
    }
}
