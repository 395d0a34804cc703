/*
 * Name and type name pair for a procedure result field.
 */
namespace Cyleno.Reporter.Entities.Procedures.Extensions
{
    public class ProcedureField
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
