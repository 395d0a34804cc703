using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.ReportProcessing;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Utilities.Converters
{
    /// <summary>
    /// The values of business-view parameters. A selection is a path of ids separated by dots (a hexadecimal id
    /// starts with 0x) from the business view's root, -1, down to the selected node: a category, one of its groups
    /// or an object of a group; 0 stands for the uncategorized objects. A parameter is turned into the
    /// "category-group" items of the report's business-view XML from the categories, groups and group members of
    /// the monitor's tables, read on each call (there is no cache to recycle). The Monitor's link parameters and
    /// the uncategorized-objects option are not read by anything in this build (those members throw
    /// NotSupportedException).
    /// </summary>
    public class BusinessViewValueConverter : IBusinessViewValueConverter
    {
        private static readonly short[] CategoryTypes = Enum.GetValues<BusinessViewCategoryType>().Select(t => (short)t).ToArray();

        public Task<string[]> ConvertJsonToStringArrayIds(string value)
            => Task.FromResult(ParsePath(value)?.Select(id => id.ToString(CultureInfo.InvariantCulture)).ToArray()
                               ?? throw new FormatException($"\"{value}\" is no business-view path"));

        public Task<string> ConvertStringArrayToJson(IEnumerable<string> values) => Task.FromResult(string.Join('.', values ?? []));

        /// <summary>
        /// The parameter is its JSON (its SelectedValues' id paths, else its SelectedValue's or its DefaultValues'
        /// dotted paths) or dotted paths separated by ',' or ';'. Each path gives its deepest group ("category-group"),
        /// category, or id up to 0 (-1: all, 0: uncategorized); a path without any of these gives the groups of its
        /// last id, an object, else that id. A value that holds no paths is taken as prepared items and returned as
        /// it is.
        /// </summary>
        public async Task<string> UpdateBusinessViewParameter(string businessViewJson, bool recycleBvCacheEntities = false)
        {
            List<long[]> paths;
            if (businessViewJson.TrimStart().StartsWith('{'))
            {
                var parameter = JObject.Parse(businessViewJson);
                paths = (parameter["SelectedValues"] ?? new JArray()).Select(s => s["Value"]?["Ids"]?.ToObject<long[]>()).Where(p => p is { Length: > 0 }).ToList();
                if (paths.Count == 0)
                {
                    var dotted = (parameter["SelectedValue"]?["Value"]?["toJson"] ?? parameter["DefaultValues"])?.ToObject<string[]>() ?? [];
                    paths = dotted.Select(ParsePath).Where(p => p is { Length: > 0 }).ToList();
                }
            }
            else
            {
                paths = businessViewJson.Split(BusinessViewConstants.RawBusinessViewParametersSeparators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(ParsePath).ToList();
                if (paths.Any(p => p == null))
                {
                    return businessViewJson;
                }
            }

            var ids = paths.SelectMany(p => p).Distinct().ToList();
            await using var context = new ReporterDbContext();
            var members = (await context.BusinessViewGroups.AsNoTracking().Where(g => ids.Contains(g.EntityId)).Select(g => new { g.EntityId, g.GroupId }).ToListAsync())
                .ToLookup(g => g.EntityId, g => g.GroupId);
            var groupIds = ids.Concat(members.SelectMany(m => m)).Distinct().ToList();
            var categoryOf = await context.BusinessView.AsNoTracking().Where(b => groupIds.Contains(b.Id)).ToDictionaryAsync(b => b.Id, b => b.ParentId);
            var categories = (await context.Entity.AsNoTracking().Where(e => ids.Contains(e.Id) && CategoryTypes.Contains(e.Type)).Select(e => e.Id).ToListAsync())
                .Concat(categoryOf.Values).ToHashSet();

            string Item(long id) => categoryOf.TryGetValue(id, out var category) ? $"{category}-{id}" : id.ToString(CultureInfo.InvariantCulture);

            var items = paths.SelectMany(path =>
            {
                var node = path.Reverse().Where(id => id <= BusinessViewConstants.BvUncategorizedObjectId || categoryOf.ContainsKey(id) || categories.Contains(id)).Take(1).ToList();
                return node.Count > 0 ? node.Select(Item) : members[path[^1]].Any() ? members[path[^1]].Select(Item) : [Item(path[^1])];
            });
            return string.Join(BusinessViewConstants.CommaSeparator, items.Distinct());
        }

        public Task<string> ConvertMonitorLinkParameter(string value) => throw new NotSupportedException("nothing in this build reads the Monitor's link parameters");

        public Task<bool> UncategorizedObjectsIsEnabled() => throw new NotSupportedException("nothing in this build reads the uncategorized-objects option");

        /// <summary>The ids of a dotted path, or null where a part is no id.</summary>
        private static long[] ParsePath(string value)
        {
            var parts = (value ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var ids = new long[parts.Length];
            for (var i = 0; i < parts.Length; i++)
            {
                var hex = parts[i].StartsWith("0x", StringComparison.OrdinalIgnoreCase);
                if (!long.TryParse(hex ? parts[i][2..] : parts[i], hex ? NumberStyles.AllowHexSpecifier : NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out ids[i]))
                {
                    return null;
                }
            }

            return ids;
        }
    }
}
