using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class MonitorSyncMigration : Migration
    {
    }
}
