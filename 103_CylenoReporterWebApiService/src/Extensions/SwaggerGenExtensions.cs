/*
 * Builds Swagger schema ids from type names, using the name from a CustomSwaggerSchemaAttribute
 * when it is set and not blank.
 */
using System;
using System.Linq;
using System.Reflection;

using Microsoft.OpenApi.Models;
using Cyleno.Reporter.Shared;
using Microsoft.Extensions.DependencyInjection;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class SwaggerGenExtensions
{
    public static void AddCustomSchemaGenerating(this SwaggerGenOptions options)
    {
        options.CustomSchemaIds(CustomSchemaIdSelector);
    }

    private static string CustomSchemaIdSelector(Type modelType)
    {
        // A type that is not generic keeps its name with "[]" spelled as "Array", e.g. Item[]
        // becomes ItemArray.
        if (!modelType.IsConstructedGenericType)
        {
            return GetActualName(modelType).Replace("[]", "Array");
        }

        // For a generic type, the ids of its type arguments, found recursively, are placed before
        // the name's part ahead of the backtick, e.g. List<Item> becomes ItemList and
        // Dictionary<string,int> becomes StringInt32Dictionary.
        var prefix = modelType.GetGenericArguments()
            .Select(CustomSchemaIdSelector)
            .Aggregate((previous, current) => previous + current);

        return prefix + GetActualName(modelType).Split('`').First();
    }

    private static string GetActualName(MemberInfo type)
    {
        return TryGetCustomName(type, out var result)
            ? result
            : type.Name;
    }

    private static bool TryGetCustomName(MemberInfo type, out string customName)
    {
        customName = type.GetCustomAttribute<CustomSwaggerSchemaAttribute>()?.Name;
        return !string.IsNullOrWhiteSpace(customName);
    }
}
