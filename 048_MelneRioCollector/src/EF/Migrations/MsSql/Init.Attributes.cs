using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    [DbContext(typeof(FullMsSqlMigrationContext))]
	[Migration("201903281718300_InitialCreate")]
    public partial class Init : Migration
    {
        /// <inheritdoc />
        public Init()
        {}
    }
}
