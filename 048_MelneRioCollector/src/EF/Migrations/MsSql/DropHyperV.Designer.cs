using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace MelneRio.Collector.EF.Migrations.MsSql;

[DbContext(typeof(FullMsSqlMigrationContext))]
[Migration("202408151700362_DropHyperV")]
public partial class DropHyperV : Migration;
