using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer.Metadata.Internal;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class ExtensionParameterValueTypeMigration : Migration
    {
    }
}
