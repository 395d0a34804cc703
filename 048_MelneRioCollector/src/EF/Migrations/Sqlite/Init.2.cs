using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using MelneRio.Collector.EF.Migrations.SQLite;
namespace MelneRio.Collector.EF.Migrations.Sqlite;
#nullable disable

public partial class Init : Migration{}
