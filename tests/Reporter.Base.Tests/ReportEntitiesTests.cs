using System;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.ReportEntities;
using Xunit;

namespace Reporter.Base.Tests
{
    public class ReportEntitiesTests
    {
        // The model is only built; no connection is opened.
        private sealed class SqliteReportsContext : ReportsEntityContext
        {
            public SqliteReportsContext()
                : base(new DbContextOptionsBuilder().UseSqlite("Data Source=:memory:").Options)
            {
            }
        }

        private static readonly Type[] MarkedTypes = typeof(ReportsEntityContext).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<ReportEntityAttribute>() != null).ToArray();

        [Fact]
        public void EveryDbSetIsKeylessAndMappedToItsSetName_AndEveryMarkedTypeIsInTheModel()
        {
            using var context = new SqliteReportsContext();
            var sets = typeof(ReportsEntityContext).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .ToArray();

            Assert.Equal(sets.Length, context.Model.GetEntityTypes().Count());
            foreach (var set in sets)
            {
                var entityType = context.Model.FindEntityType(set.PropertyType.GetGenericArguments()[0]);
                Assert.NotNull(entityType);
                Assert.Null(entityType.FindPrimaryKey());
                Assert.Equal(set.Name, entityType.GetTableName());
            }

            // The dynamic contexts find report rows by walking the model, so a marked type left out
            // of OnModelCreating would be unreachable.
            Assert.All(MarkedTypes, t => Assert.NotNull(context.Model.FindEntityType(t)));
            var changeTracking = context.Model.FindEntityType(
                typeof(Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring.BackupObjectsChangeTrackingCachingService));
            Assert.Equal("mod_time", changeTracking.FindProperty("mod_time").GetColumnName());
        }

        [Fact]
        public void ReportMarksAreUniquePerDataSet_AndEveryCollectingSetHasItsDataSet()
        {
            var marks = MarkedTypes.Select(t => t.GetCustomAttribute<ReportEntityAttribute>()).ToArray();

            // The caching service keys its types by (report id, data set) and fails on a repeat or
            // on an id that is no Guid.
            var keys = marks.Select(m => (Guid.Parse(m.ReportId), m.DataSetName)).ToArray();
            Assert.Equal(keys.Length, keys.Distinct().Count());

            // A cached report is collected from "dsCollectingData" and read back as "dsData".
            foreach (var collecting in marks.Where(m => m.DataSetName == "dsCollectingData"))
            {
                Assert.Contains(marks, m => m.ReportId == collecting.ReportId && m.DataSetName == "dsData");
            }
        }
    }
}
