/*
 * Checks that every public action declared directly on an exported BaseController subclass in the
 * executing assembly has, on itself or on its controller class, an attribute from each given
 * TypesGroup. Misses are gathered per group as "Controller|Method" lines under a heading that
 * names the group's types. If any group has misses, all its headings and lines are thrown together
 * in one ConfigurationErrorsException.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.WebApiService.Controllers;

namespace Cyleno.Reporter.WebApiService.Validations
{
    public static class ConfigurationValidator
    {
        public static void CheckRequiredAttributes(params TypesGroup[] typesGroups)
        {
            var controllersPathMethods = Assembly.GetExecutingAssembly().GetExportedTypes()
                .Where(t => t.IsSubclassOf(typeof(BaseController)))
                .ToDictionary(k => k, v => v.GetMethods()
                    .Where(m => m.IsPublic && !m.IsDefined(typeof(NonActionAttribute)) && m.DeclaringType == v)
                    .ToArray()
                );

            var error = new Dictionary<string, List<string>>();

            foreach (var group in typesGroups)
            {
                // The type names are joined with " or ", e.g. types A and B give "The following
                // methods require A or B". A group with no types makes Aggregate throw.
                string key = $"The following methods require {group.Types.Select(a => a.Name).Aggregate((x, y) => $"{x} or {y}")}";
                // Two groups that produce the same heading make Add throw an ArgumentException.
                error.Add(key, new List<string>());
                foreach (var (controller, paths) in controllersPathMethods)
                {
                    var hasClass = group.Types.Any(x => controller.GetCustomAttribute(x) != null);
                    var methodWithoutClass = paths.Where(m => group.Types.All(x => m.GetCustomAttribute(x) == null)).ToArray();
                    // An attribute on the controller class covers all its methods; otherwise each
                    // method lacking every type in the group is listed.
                    if (!hasClass && methodWithoutClass.Any())
                        error[key].AddRange(methodWithoutClass.Select(m => $"{controller.Name}|{m.Name}"));
                }
            }

            var builder = new StringBuilder();
            // Groups with no misses are skipped, so if nothing is missing the builder stays empty
            // and no exception is thrown.
            foreach (var (k, v) in error.Where(kv => kv.Value.Any()))
            {
                var errorMessage = new StringBuilder($"{k}{Environment.NewLine}");
                errorMessage.AppendLine(v.Aggregate((x, y) => $"{x}{Environment.NewLine}{y}"));
                builder.AppendLine(errorMessage.ToString());
            }

            if (!string.IsNullOrEmpty(builder.ToString()))
                throw new ConfigurationErrorsException(builder.ToString());
        }
    }

    public class TypesGroup
    {
        public TypesGroup(params Type[] types)
        {
            Types = types;
        }

        public Type[] Types { get; }
    }
}
