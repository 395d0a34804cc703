/*
 * Wraps a bool in its own type that converts implicitly to and from bool, so it can be returned
 * and tested like one. Equality and hashing follow the wrapped value.
 */
namespace Cyleno.Reporter.Shared
{
    public readonly struct IsChanged
    {
        /// <summary>
        /// A default IsChanged wraps false, the same as False.
        /// </summary>
        private readonly bool _value;

        /// <summary>
        /// Each access builds a new instance, but as a value type they still compare equal.
        /// </summary>
        public static IsChanged True => new IsChanged(true);
        public static IsChanged False => new IsChanged(false);

        public IsChanged(bool value) => _value = value;

        public static implicit operator IsChanged(bool value)
        {
            return new IsChanged(value);
        }
        public static implicit operator bool(IsChanged myBool)
        {
            return myBool._value;
        }
        public static bool operator ==(IsChanged a, IsChanged b) => a._value == b._value;
        public static bool operator !=(IsChanged a, IsChanged b) => a._value != b._value;

        public override string ToString() => _value.ToString();

        public bool Equals(IsChanged other) => _value == other._value;

        public override bool Equals(object obj) => obj is IsChanged c && Equals(c);

        public override int GetHashCode() => _value.GetHashCode();
    }
}
