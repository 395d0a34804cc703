/*
 * Declares a migration type for Entity Framework Core, derived from its Migration base class.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Cyleno.Reporter.Entities.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    public partial class TaskProcMigration : Migration
    {
        /// <summary>
        /// The body is empty, so construction is left entirely to the base Migration constructor.
        /// </summary>
        public TaskProcMigration() : base()
        {
        }
    }
}
