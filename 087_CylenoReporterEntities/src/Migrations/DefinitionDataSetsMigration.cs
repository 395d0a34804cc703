/*
 * Converts reporter.DefinitionResources.DefinitionData from text to binary and adds three tables
 * that describe report data sets; Down drops those tables and turns the column back into
 * nvarchar(max). Up first reads every non-NULL definition over its own SqlConnection and turns
 * each string into UTF-16 bytes. It then queues the column swap on the MigrationBuilder: add a
 * nullable varbinary column, copy the data across with CONVERT, drop the old column and rename the
 * new one. Next it writes the captured bytes back per DefinitionUid with parameterized updates on
 * the same connection. ReportDataSets hangs off rs_ReportDefinition, and ReportDataSetFields and
 * ReportDataSetParameters hang off ReportDataSets, each with cascading deletes and an index on its
 * foreign key.
 */
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities.Models;
using System;
using System.Data.Common;
using System.Text;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to ReporterDbContext, and EF Core sorts
    /// migrations by the Migration id and records that id in its history table once Up has run.
    /// </summary>
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20201001142831_DefinitionDataSetsMigration")]
    public class DefinitionDataSetsMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The connection string comes from LazyDbOptions, and this SqlConnection is a separate
            // object from the one EF Core uses to run the builder operations.
            using (var conn = new SqlConnection(LazyDbOptions<ReporterDbContext>.GetConnectionString()))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(
                    "SELECT [DefinitionUid], [DefinitionData] FROM [reporter].[DefinitionResources]", conn))
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Holds one pair per non-NULL row: the DefinitionUid and the bytes of its
                        // text. If the table is empty, the list stays empty and the update loop
                        // below does nothing. If a uid appears twice, the list gets two entries,
                        // and the later update for that uid overwrites the earlier one.
                        var oldRows = new List<KeyValuePair<string, byte[]>>();

                        while (reader.Read())
                        {
                            // GetString throws on a NULL column, so any definition with NULL
                            // DefinitionData is skipped here and keeps its NULL value.
                            if (reader.IsDBNull(1))
                                continue;
                            var uid = reader.GetString(0);
                            // Encoding.Unicode is UTF-16 little-endian, and GetBytes adds no byte
                            // order mark, so "AB" becomes the four bytes 41 00 42 00. This is the
                            // same layout SQL Server produces when it converts nvarchar to
                            // varbinary.
                            var dataAsByteArray = Encoding.Unicode.GetBytes(reader.GetString(1));

                            oldRows.Add(new KeyValuePair<string, byte[]>(uid, dataAsByteArray));
                        }

                        // The reader has to be closed before the update commands below reuse conn,
                        // because a SqlConnection allows only one open reader unless its
                        // connection string enables MARS.
                        reader.Close();

                        // The column is nullable so it can be added to a table that already has
                        // rows, and so rows whose DefinitionData was NULL stay NULL after the
                        // copy.
                        migrationBuilder.AddColumn<byte[]>(
                            name: "ColumnNameTmp",
                            table: "DefinitionResources",
                            schema: "reporter",
                            nullable: true);

                        // Update the temporary column with the same data from the nvarchar column
                        migrationBuilder.Sql(
                            @"Update reporter.DefinitionResources SET ColumnNameTmp = Convert(varbinary(max), DefinitionData)");

                        // Dropping the nvarchar column and renaming the temporary one into its
                        // place keeps the name DefinitionData, so queries that select that name
                        // now read a byte[] value.
                        migrationBuilder.DropColumn("DefinitionData", "DefinitionResources", "reporter");
                        migrationBuilder.RenameColumn("ColumnNameTmp", "DefinitionResources", "DefinitionData", "reporter");

                        var sqlString = @"update [reporter].[DefinitionResources] set DefinitionData = @Data where DefinitionUid = @Uid";

                        foreach (var row in oldRows)
                        {
                            // Each row gets its own command. AddWithValue infers nvarchar for the
                            // string uid and varbinary for the byte array, so the data is sent as
                            // binary, not as text.
                            using (SqlCommand update = new SqlCommand(sqlString, conn))
                            {
                                update.Parameters.AddWithValue("@Uid", row.Key);
                                update.Parameters.AddWithValue("@Data", row.Value);

                                update.ExecuteNonQuery();
                            }
                        }

                        // ID is an identity column starting at 1 and stepping by 1. DefinitionID
                        // must match an existing rs_ReportDefinition.ID.
                        migrationBuilder.CreateTable(
                            name: "ReportDataSets",
                            schema: "reporter",
                            columns: table => new
                            {
                                ID = table.Column<int>(nullable: false).Annotation("SqlServer:Identity", "1, 1"),
                                DefinitionID = table.Column<int>(nullable: false),
                                Name = table.Column<string>(nullable: true),
                                Description = table.Column<string>(nullable: true),
                                CommandType = table.Column<int>(nullable: false)
                            },
                            constraints: table =>
                            {
                                table.PrimaryKey("PK_ReportDataSets", x => x.ID);
                                // With cascade on delete, removing a report definition also
                                // removes its data sets.
                                table.ForeignKey(
                                    name: "FK_ReportDataSets_rs_ReportDefinition_DefinitionID",
                                    column: x => x.DefinitionID,
                                    principalTable: "rs_ReportDefinition",
                                    principalColumn: "ID",
                                    principalSchema: "reporter",
                                    onDelete: ReferentialAction.Cascade);
                            });

                        // Add the new ReportDataSetFields table.
                        migrationBuilder.CreateTable(
                            name: "ReportDataSetFields",
                            schema: "reporter",
                            columns: table => new
                            {
                                ID = table.Column<int>(nullable: false).Annotation("SqlServer:Identity", "1, 1"),
                                DataSetID = table.Column<int>(nullable: false),
                                Name = table.Column<string>(nullable: true),
                                DataField = table.Column<string>(nullable: true),
                                DataType = table.Column<int>(nullable: false)
                            },
                            constraints: table =>
                            {
                                table.PrimaryKey("PK_ReportDataSetFields", x => x.ID);
                                // ReportDataSets must be created before this table because this
                                // foreign key references it. Together with the cascade above,
                                // deleting a definition removes its data sets and, through them,
                                // their fields.
                                table.ForeignKey(
                                    name: "FK_ReportDataSetFields_ReportDataSets_DataSetID",
                                    column: x => x.DataSetID,
                                    principalTable: "ReportDataSets",
                                    principalColumn: "ID",
                                    principalSchema: "reporter",
                                    onDelete: ReferentialAction.Cascade);
                            });

                        // Add the new ReportDataSetParameters table.
                        migrationBuilder.CreateTable(
                            name: "ReportDataSetParameters",
                            schema: "reporter",
                            columns: table => new
                            {
                                ID = table.Column<int>(nullable: false).Annotation("SqlServer:Identity", "1, 1"),
                                DataSetID = table.Column<int>(nullable: false),
                                Name = table.Column<string>(nullable: true),
                                DefaultValue = table.Column<string>(nullable: true),
                                DataType = table.Column<string>(nullable: true)
                            },
                            constraints: table =>
                            {
                                table.PrimaryKey("PK_ReportDataSetParameters", x => x.ID);
                                // Parameters are tied to a data set the same way fields are, but
                                // here DataType is stored as a string, while ReportDataSetFields
                                // stores DataType as an int.
                                table.ForeignKey(
                                    name: "FK_ReportDataSetParameters_ReportDataSets_DataSetID",
                                    column: x => x.DataSetID,
                                    principalTable: "ReportDataSets",
                                    principalColumn: "ID",
                                    principalSchema: "reporter",
                                    onDelete: ReferentialAction.Cascade);
                            });

                        // Each foreign key column gets its own index, which serves lookups of
                        // children by parent and the row searches made by cascading deletes.
                        migrationBuilder.CreateIndex(
                            name: "IX_ReportDataSetFields_DataSetID",
                            schema: "reporter",
                            table: "ReportDataSetFields",
                            column: "DataSetID");

                        migrationBuilder.CreateIndex(
                            name: "IX_ReportDataSetParameters_DataSetID",
                            schema: "reporter",
                            table: "ReportDataSetParameters",
                            column: "DataSetID");

                        migrationBuilder.CreateIndex(
                            name: "IX_ReportDataSets_DefinitionID",
                            schema: "reporter",
                            table: "ReportDataSets",
                            column: "DefinitionID");
                    }
                }
            }
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The two child tables are dropped before ReportDataSets, because SQL Server rejects
            // dropping a table that is still referenced by a foreign key.
            migrationBuilder.DropTable(
                name: "ReportDataSetFields",
                schema: "reporter");

            migrationBuilder.DropTable(
                name: "ReportDataSetParameters",
                schema: "reporter");

            migrationBuilder.DropTable(
                name: "ReportDataSets",
                schema: "reporter");

            // Down only changes the column type back to nullable nvarchar(max). Unlike Up, it
            // reads and rewrites no rows in C# and uses no temporary column.
            migrationBuilder.AlterColumn<string>(
                name: "DefinitionData",
                table: "DefinitionResources",
                type: "nvarchar(max)",
                schema: "reporter",
                nullable: true,
                oldClrType: typeof(byte[]),
                oldNullable: true);
        }
    }
}
