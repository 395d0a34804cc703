/*
 * Schema migration for the reporter.WebApiTickets table that replaces three separate bit columns
 * with one integer Flags column. Up drops the old columns, adds Flags and redefines the
 * GetWebApiToken procedure to write it; Down swaps the columns back.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Cyleno.Reporter.Entities.Migrations
{
	[global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::Cyleno.Reporter.Entities.ReporterDbContext))]
	[global::Microsoft.EntityFrameworkCore.Migrations.Migration("20200721131047_WebApiTicketFlagsMigration")]
	public partial class WebApiTicketFlagsMigration : global::Microsoft.EntityFrameworkCore.Migrations.Migration
	{
		protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
		{
			// The bit columns are dropped before Flags is added, so their stored values are not
			// carried over into the new column.
			migrationBuilder.DropColumn(
				name: "Persistent",
				table: "WebApiTickets",
				schema: "reporter");

			migrationBuilder.DropColumn(
				name: "RefreshOnce",
				table: "WebApiTickets",
				schema: "reporter");

			migrationBuilder.DropColumn(
				name: "RememberMe",
				table: "WebApiTickets",
				schema: "reporter");

			// Non-null with default 0, so every existing row ends up with Flags 0.
			migrationBuilder.AddColumn<int>(
				name: "Flags",
				table: "WebApiTickets",
				nullable: false,
				defaultValue: 0,
				schema: "reporter");

			// The procedure inserts a ticket whose refresh token is a fresh GUID expiring 20
			// minutes after the UTC issue time, with Flags 4, and returns that token as 32 hex
			// digits with dashes stripped.
			migrationBuilder.Sql("\r\nALTER PROCEDURE [reporter].[GetWebApiToken]\r\nAS\r\nBEGIN\r\nSET NOCOUNT ON;\r\ndeclare @rtoken uniqueidentifier;\r\nset @rtoken = (select newid())\r\nINSERT INTO [reporter].[WebApiTickets]\r\n           ([Id],[Name],[Issued],[RefreshToken],[RefreshTokenExpires],[Flags])\r\n     VALUES\r\n           ( newid(),'Ticket from GetWebApiToken',GETUTCDATE(),@rtoken, DATEADD(MI,20, GETUTCDATE()), 4);\r\nselect REPLACE(@rtoken,'-','')\r\nEND",
				suppressTransaction: false);
		}

		protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
		{
			// Reverting discards Flags values; the recreated bit columns start as false on every
			// row.
			migrationBuilder.DropColumn(
				name: "Flags",
				table: "WebApiTickets",
				schema: "reporter");

			migrationBuilder.AddColumn<bool>(
				name: "Persistent",
				table: "WebApiTickets",
				type: "bit",
				nullable: false,
				defaultValue: false,
				schema: "reporter");

			migrationBuilder.AddColumn<bool>(
				name: "RefreshOnce",
				table: "WebApiTickets",
				type: "bit",
				nullable: false,
				defaultValue: false,
				schema: "reporter");

			migrationBuilder.AddColumn<bool>(
				name: "RememberMe",
				table: "WebApiTickets",
				type: "bit",
				nullable: false,
				defaultValue: false,
				schema: "reporter");
		}
	}
}
