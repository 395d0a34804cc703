using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using MelneRio.Enums;
using MelneRio.Enums.Enums;
using Cyleno.Reporter.Entities.ValueConverters;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class RemoveInfrastructureDefValueEverywhereMigration : Migration
    {
    }
}
