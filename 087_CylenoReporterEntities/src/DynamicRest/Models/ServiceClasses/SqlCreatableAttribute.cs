/*
 * Property attribute with an optional SQL type string, which stays null unless a declaration sets
 * it.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses
{
    public class SqlCreatableAttribute : Attribute
    {
        public string? SqlDataType { get; set; } = null;
    }
}
