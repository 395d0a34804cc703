using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;
using Cyleno.Reporter.Entities;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20231215190632_AddUserProfilesMigration")]
    public partial class AddUserProfilesMigration : Migration
    {

    }
}
