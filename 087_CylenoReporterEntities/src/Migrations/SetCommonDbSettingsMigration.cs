#nullable disable
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

/// <inheritdoc />
public partial class SetCommonDbSettingsMigration : Migration
{
}
