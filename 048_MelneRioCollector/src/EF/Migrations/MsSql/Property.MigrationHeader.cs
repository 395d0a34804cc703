using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using MelneRio.Collector.EF;

namespace MelneRio.Collector.EF.Migrations.MsSql
{
    [DbContext(typeof(FullMsSqlMigrationContext))]
    [Migration("201904011527278_Property")]
	public partial class Property : Migration
	{
	}
}
