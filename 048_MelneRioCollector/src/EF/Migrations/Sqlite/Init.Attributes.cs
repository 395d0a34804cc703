using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using MelneRio.Collector.EF.Migrations.SQLite;
namespace MelneRio.Collector.EF.Migrations.Sqlite;
#nullable disable

// The SQLite set's only migration; the tree gives it no timestamp.
[DbContext(typeof(FullSqliteMigrationContext))]
[Migration("00000000000000_Init")]
public partial class Init : Migration{}
