using System;

namespace Cyleno.Reporter.WebApiService.Filters;

/// <summary>
/// Lists the values a form field accepts, taken from the names of an enum;
/// SwaggerAvailableValuesOperationFilter writes them into the field's schema.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class SwaggerAvailableValuesAttribute : Attribute
{
    public SwaggerAvailableValuesAttribute(Type enumType)
    {
        List = Enum.GetNames(enumType);
    }

    public string[] List { get; }
}
