/*
 * Stored procedure parameter that defaults to the Output direction and, unlike ProcedureParameter,
 * has a settable Value; ToString renders it as "@Total=5, Int32, Output".
 */
using System.Data;

namespace Cyleno.Reporter.Entities.Procedures.Extensions
{
    public class OutputProcedureParameter : IProcedureParameter
    {
        public string Name { get; }
        public DbType Type { get; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; }
        public OutputProcedureParameter(string name, DbType type, object value, ParameterDirection direction = ParameterDirection.Output)
        {
            Name = name;
            Type = type;
            Value = value;
            Direction = direction;
        }
        public override string ToString() {
            return $"{this.Name}={this.Value}, {this.Type}, {this.Direction}";
        }

    }
}
