using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.ReportsContext;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class ExtensionParameterTypeRemoveDuplicates : Migration
    {
    }
}
