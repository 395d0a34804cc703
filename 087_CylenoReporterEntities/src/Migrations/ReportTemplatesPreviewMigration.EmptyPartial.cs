using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Cyleno.Reporter.ReportsContext;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    public partial class ReportTemplatesPreviewMigration : Migration
    {
    }
}
