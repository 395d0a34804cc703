using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class DashboardSidVisibilityMigration : Migration
    {
    }
}
