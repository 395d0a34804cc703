using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    public partial class Init
    {
        /// <summary>
        /// Creates the target model of this migration (Init.TargetModel.cs) on an empty database: the schemas, every table with
        /// its keys, foreign keys and indexes. The operations are the ones EF Core's model differ finds between no
        /// model and the target model, so Up creates exactly the tables that Down (Init.cs) drops.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            using var context = new Context(new DbContextOptionsBuilder<Context>().UseSqlServer().Options);
            var targetModel = context.GetService<IModelRuntimeInitializer>().Initialize(TargetModel, designTime: true);
            migrationBuilder.Operations.AddRange(
                context.GetService<IMigrationsModelDiffer>().GetDifferences(null, targetModel.GetRelationalModel()));
        }
    }
}
