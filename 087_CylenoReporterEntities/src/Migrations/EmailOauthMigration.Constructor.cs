/*
 * Gives this Entity Framework Core migration partial class an explicit public parameterless
 * constructor with an empty body.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations;

public partial class EmailOauthMigration : Migration
{
    #region ctor

    public EmailOauthMigration()
    {
    }
    #endregion
}
