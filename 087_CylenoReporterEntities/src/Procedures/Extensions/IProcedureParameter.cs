/*
 * Read-only command parameter description: name, DbType, value and ParameterDirection.
 */
namespace Cyleno.Reporter.Entities.Procedures.Extensions
{ 
    using System.Data;

    public interface IProcedureParameter
    {
        string Name { get; }
        DbType Type { get; }
        object Value { get; }
        ParameterDirection Direction { get; }
    }
}
