using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Cyleno.Reporter.CachingService.Migrations.Postgres.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
    }
}
