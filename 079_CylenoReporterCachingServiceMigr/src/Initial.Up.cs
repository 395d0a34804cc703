using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;

#nullable disable

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations
{
    public partial class Initial
    {
        /// <summary>
        /// Creates the target model of this migration (Initial.Designer.cs) on an empty database: the schema, the
        /// ltree extension, every table with its keys and foreign keys, and the indexes. The operations are the
        /// ones EF Core's model differ finds between no model and the target model, so Up creates exactly the
        /// tables that Down (Initial.cs) drops.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            using var context = new CachingServiceDbContext(new DbContextOptionsBuilder<CachingServiceDbContext>().UseNpgsql().Options);
            var targetModel = context.GetService<IModelRuntimeInitializer>().Initialize(TargetModel, designTime: true);
            migrationBuilder.Operations.AddRange(
                context.GetService<IMigrationsModelDiffer>().GetDifferences(null, targetModel.GetRelationalModel()));
        }
    }
}
