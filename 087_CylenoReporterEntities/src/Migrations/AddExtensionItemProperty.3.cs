using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190731151341_AddExtensionItemProperty")]
    public partial class AddExtensionItemProperty : Migration
    {
    }
}
