/*
 * Gives this Entity Framework Core migration an empty public parameterless constructor that adds
 * no setup.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class WebApiTicketFlagsMigration : Migration
    {
        public WebApiTicketFlagsMigration()
        {
        }
    }
}
