/*
 * Exposes the TaskType enum as a queryable table of numeric values and display names, built as
 * inline raw SQL that EF Core maps onto the TaskTypeNames entity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities
{
    public static class RawSqlQueryFactory
    {
        public static IQueryable<TaskTypeNames> CreateSqlTaskTypeNamesQuery(ReporterDbContext context)
        {
            return context.Set<TaskTypeNames>().FromSqlRaw(
                CreateSqlTaskTypeNamesRawQuery());
        }

        private static string CreateSqlTaskTypeNamesRawQuery()
        {
            StringBuilder result = new StringBuilder();
            // Values come in Enum.GetValues order, and each one becomes a row of the derived
            // table.
            List<TaskType> allTaskTypes = System.Enum.GetValues(typeof(TaskType)).Cast<TaskType>().ToList();
            for (int i = 0; i < allTaskTypes.Count; i++)
            {
                var taskType = allTaskTypes[i];
                string separator = i == allTaskTypes.Count - 1 ? "" : "UNION ALL";
                // For values 1 "A" and 2 "B" this builds "SELECT 1, 'A' UNION ALL SELECT 2, 'B'";
                // single quotes in names are doubled so they stay inside the literal.
                result.Append($"SELECT {(int)taskType}, '{TransformTaskType(taskType).Replace("'", "''")}' {separator} ");
            }

            // The column list names the derived table's columns after the entity's properties so
            // FromSqlRaw can map them.
            return $"SELECT * FROM ({result}) T({nameof(TaskTypeNames.TaskType)}, {nameof(TaskTypeNames.DisplayType)})";
        }

        private static string TransformTaskType(TaskType taskType)
        {
            return SharedConstants.TaskTypeNames.TryGetValue(taskType, out var value) ? value : "Unknown task type";
        }
    }
}
