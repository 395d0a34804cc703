using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

#nullable disable

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <inheritdoc />
    public partial class Login128 : Migration
    {
    }
}
