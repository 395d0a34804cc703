/*
 * Immutable input parameter for a stored procedure with value equality over name, type, value and
 * direction. The name comparison is case-sensitive and ordinal, and two null values count as
 * equal. Because every property is get-only, the hash is worked out on the first call and cached,
 * and equal parameters produce the same hash.
 */
using System.Data;

namespace Cyleno.Reporter.Entities.Procedures.Extensions
{
    public class ProcedureParameter : IProcedureParameter
    {
        public ProcedureParameter(string name, DbType type, object value)
        {
            this.Name = name;
            this.Type = type;
            this.Value = value;
            this.Direction = ParameterDirection.Input;
        }
        public string Name { get; }
        public DbType Type { get; }
        public object Value { get; }
        public ParameterDirection Direction { get; }

        public override string ToString()
        {
            return $"{this.Name}={this.Value}, {this.Type}, {this.Direction}";
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj is not ProcedureParameter objParam)
            {
                return false;
            }
            if (!Name.Equals(objParam.Name))
            {
                return false;
            }
            if (!Type.Equals(objParam.Type))
            {
                return false;
            }
            // Passes when both values are null or the value's own Equals accepts the other; a null
            // value against a non-null one fails.
            if (!(Value != null && Value.Equals(objParam.Value) ||
                  Value == null && objParam.Value == null))
            {
                return false;
            }
            return Direction.Equals(objParam.Direction);
        }

        private int? _hash;
        public override int GetHashCode()
        {
            return _hash ??= HashCode.Combine(Name, Type, Value, Direction);
        }
    }
}
