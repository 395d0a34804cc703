/*
 * Attribute that pairs a class with a stored procedure name and a parameter name.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses
{
    public class RelatedStoredProcedureAttribute : Attribute
    {
        public string StoredProcedureName { get; set; }
        public string ParameterName { get; set; }
    }
}
