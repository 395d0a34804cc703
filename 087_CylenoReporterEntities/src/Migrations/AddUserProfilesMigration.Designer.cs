using Cyleno.Reporter.Model.Common;
using Cyleno.Reporter.Model.Entities;
using Cyleno.Reporter.Model.Settings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20231215190632_AddUserProfilesMigration")]
    partial class AddUserProfilesMigration
    {
    }
}
