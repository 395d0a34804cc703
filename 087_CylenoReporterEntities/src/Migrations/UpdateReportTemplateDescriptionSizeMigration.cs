using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

/// <inheritdoc />
[DbContext(typeof(ReporterDbContext))]
[Migration("20250607101544_UpdateReportTemplateDescriptionSizeMigration")]
public partial class UpdateReportTemplateDescriptionSizeMigration : Migration
{
    #region Constructors

    /// <inheritdoc />
    public UpdateReportTemplateDescriptionSizeMigration()
    {
    }

    #endregion
}
