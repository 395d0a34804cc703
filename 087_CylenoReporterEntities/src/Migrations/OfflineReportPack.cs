/*
 * Declares a partial Entity Framework Core migration class with a parameterless constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class OfflineReportPack : Migration
    {
        /// <summary>
        /// Empty body, so construction only runs the base Migration constructor.
        /// </summary>
        public OfflineReportPack() { }
    }
}
