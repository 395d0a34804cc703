using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20241031140927_CommonV12_3")]
    public partial class CommonV123 : Migration
    {
    }
}
