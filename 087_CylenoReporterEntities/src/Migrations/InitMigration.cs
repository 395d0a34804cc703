/*
 * Creates the reporter tables for widget data sources and their parameters, with get, delete and
 * set procedures for each, and ties existing extension item parameters to a data source through a
 * new DataSourceId column. All of this is one raw SQL script run by Up, so the steps run in the
 * order written, and later statements depend on objects made earlier in the script. Down refuses
 * to run, so the migration can only be applied and never rolled back. BuildTargetModel records
 * only schema-wide annotations, not any entity shapes.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to ReporterDbContext. Entity Framework sorts
    /// migrations by the Migration id string, so the id's leading digits decide when this one runs
    /// relative to the others.
    /// </summary>
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190409174000_InitMigration")]
    public class InitMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // UpdateExtensionItemParameter picks a row of the item in three ways: by ParamName; by
            // Name when no row has that ParamName; or by OldName when no row has either the new
            // Name or the ParamName. For example, renaming A to B with an unused ParamName updates
            // the row named A. AddExtensionItemParameter then seeds the default value into every
            // non-deleted report and dashboard widget of the item, unless a sibling in the same
            // non-empty Group at another Index already has values.
            // DeleteReportParametersByDataSourceId clears the widget values first, because the
            // foreign key created earlier would otherwise block deleting the parameters.
            migrationBuilder.Sql(
                @"
CREATE TABLE [reporter].[ExtensionItemWidgetDataSources] (
    [Id] [int] NOT NULL IDENTITY,
    [ExtensionItemId] [int] NOT NULL,
    [SourceType] [tinyint] NOT NULL,
    [SourceName] [nvarchar](1024),
    [SourceAlias] [nvarchar](1024),
    CONSTRAINT [PK_reporter.ExtensionItemWidgetDataSources] PRIMARY KEY ([Id])
)
GO

CREATE INDEX [IX_ExtensionItemId] ON [reporter].[ExtensionItemWidgetDataSources]([ExtensionItemId])
GO

CREATE PROCEDURE [reporter].[GetExtensionItemWidgetDataSource]
    @extensionItemId [int]
AS
BEGIN
    SELECT * FROM ExtensionItemWidgetDataSources
    WHERE ExtensionItemId = @extensionItemId
END
GO

CREATE PROCEDURE [reporter].[DeleteExtensionItemWidgetDataSources]
    @extensionItemId [int]
AS
BEGIN
    DELETE FROM [ExtensionItemWidgetDataSources]
    WHERE ExtensionItemId = @extensionItemId
END
GO

CREATE PROCEDURE [reporter].[SetExtensionItemWidgetDataSource]
    @Id [int] OUT,
    @extensionItemId [int],
    @sourceType [tinyint],
    @sourceName [nvarchar](1024),
    @sourceAlias [nvarchar](1024)
AS
BEGIN
    IF NOT EXISTS(select * from[reporter].[ExtensionItemWidgetDataSources] where ExtensionItemId = @extensionItemId and SourceName = @sourceName)
    BEGIN
    INSERT INTO[reporter].[ExtensionItemWidgetDataSources](ExtensionItemId, SourceType, SourceName, SourceAlias)
    VALUES(@extensionItemId, @sourceType, @sourceName, @sourceAlias)
    SET @Id = IDENT_CURRENT('[reporter].[ExtensionItemWidgetDataSources]');
    END
    ELSE
    UPDATE[reporter].[ExtensionItemWidgetDataSources]
    SET ExtensionItemId = @extensionItemId,
    SourceType = @sourceType,
    SourceName = @sourceName,
    SourceAlias = @sourceAlias
    WHERE Id = @Id
END
GO

ALTER TABLE [reporter].[ExtensionItemWidgetDataSources] ADD CONSTRAINT [FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItem_ExtensionItemId] FOREIGN KEY ([ExtensionItemId]) REFERENCES [reporter].[ExtensionItem] ([ID])
GO

ALTER TABLE [reporter].[ExtensionItemWidgetDataSources] ADD CONSTRAINT [FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItemWidget_ExtensionItemId] FOREIGN KEY ([ExtensionItemId]) REFERENCES [reporter].[ExtensionItemWidget] ([ID])
GO

IF object_id(N'[reporter].[FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItemWidget_ExtensionItemId]', N'F') IS NOT NULL
    ALTER TABLE [reporter].[ExtensionItemWidgetDataSources] DROP CONSTRAINT [FK_reporter.ExtensionItemWidgetDataSources_reporter.ExtensionItemWidget_ExtensionItemId]
GO

IF schema_id('reporter') IS NULL
    EXECUTE('CREATE SCHEMA [reporter]')
GO

CREATE TABLE [reporter].[ExtensionItemWidgetDataSourceParameters] (
    [Id] [int] NOT NULL IDENTITY,
    [WidgetDataSourceId] [int] NOT NULL,
    [ParameterName] [nvarchar](300),
    [ParameterType] [nvarchar](10),
    [DefaultValue] [nvarchar](1024),
    CONSTRAINT [PK_reporter.ExtensionItemWidgetDataSourceParameters] PRIMARY KEY ([Id])
)
GO

CREATE INDEX [IX_WidgetDataSourceId] ON [reporter].[ExtensionItemWidgetDataSourceParameters]([WidgetDataSourceId])
GO

ALTER TABLE [reporter].[ExtensionItemWidgetDataSources] ADD [RequireParameters] [bit] NOT NULL DEFAULT 0
GO

CREATE INDEX [IX_ExtensionItemParameter] ON [reporter].[DashboardWidgetParameterValue]([ExtensionItemParameter])
GO

ALTER TABLE [reporter].[DashboardWidgetParameterValue] ADD CONSTRAINT [FK_reporter.DashboardWidgetParameterValue_reporter.ExtensionItemParameter_ExtensionItemParameter] FOREIGN KEY ([ExtensionItemParameter]) REFERENCES [reporter].[ExtensionItemParameter] ([ID])
GO

ALTER PROCEDURE [reporter].[SetExtensionItemWidgetDataSource]
                @Id int = -1 output,
                @extensionItemId int,
                @sourceType tinyint,
                @sourceName nvarchar(1024),
                @sourceAlias nvarchar(1024),
                @requireParameters bit
                AS
                BEGIN
                IF NOT EXISTS(select * from[reporter].[ExtensionItemWidgetDataSources] where ExtensionItemId = @extensionItemId and SourceName = @sourceName and SourceAlias = @sourceAlias)
                BEGIN

                    INSERT INTO[reporter].[ExtensionItemWidgetDataSources](ExtensionItemId, SourceType, SourceName, SourceAlias, RequireParameters)

                    VALUES(@extensionItemId, @sourceType, @sourceName, @sourceAlias, @requireParameters)

                    set @Id = IDENT_CURRENT('[reporter].[ExtensionItemWidgetDataSources]');
                            END
                            ELSE
                UPDATE[reporter].[ExtensionItemWidgetDataSources]

                    SET ExtensionItemId = @extensionItemId,
                        SourceType = @sourceType,
                        SourceName = @sourceName,
                        SourceAlias = @sourceAlias,
                        RequireParameters = @requireParameters
                    WHERE Id = @Id
                END
GO

CREATE PROCEDURE [reporter].[GetExtensionItemWidgetDataSourceParameters]
    @WidgetDataSourceId [int]
AS
BEGIN
    SELECT * FROM ExtensionItemWidgetDataSourceParameters
    WHERE WidgetDataSourceId = @WidgetDataSourceId
END
GO

CREATE PROCEDURE [reporter].[DeleteExtensionItemWidgetDataSourceParameters]
    @WidgetDataSourceId [int]
AS
BEGIN
    DELETE FROM [ExtensionItemWidgetDataSourceParameters]
    WHERE WidgetDataSourceId = @WidgetDataSourceId
END
GO

CREATE PROCEDURE [reporter].[SetExtensionItemWidgetDataSourceParameters]
    @Id [int] OUT,
    @WidgetDataSourceId [int],
    @ParameterName [nvarchar](300),
    @ParameterType [nvarchar](10),
    @DefaultValue [nvarchar](1024)
AS
BEGIN
    IF NOT EXISTS(select * from[reporter].[ExtensionItemWidgetDataSourceParameters] where WidgetDataSourceId = @WidgetDataSourceId and ParameterName = @ParameterName)
    BEGIN
    INSERT INTO[reporter].[ExtensionItemWidgetDataSourceParameters](WidgetDataSourceId, ParameterName, ParameterType, DefaultValue)
    VALUES(@WidgetDataSourceId, @ParameterName, @ParameterType, @DefaultValue)
    SET @Id = IDENT_CURRENT('[reporter].[ExtensionItemWidgetDataSourceParameters]');
    END
    ELSE
    UPDATE[reporter].[ExtensionItemWidgetDataSourceParameters]
    SET WidgetDataSourceId = @WidgetDataSourceId,
    ParameterName = @ParameterName,
    ParameterType = @ParameterType,
    DefaultValue = @DefaultValue
    WHERE Id = @Id
END
GO

ALTER TABLE [reporter].[ExtensionItemWidgetDataSourceParameters] ADD CONSTRAINT [FK_reporter.ExtensionItemWidgetDataSourceParameters_reporter.ExtensionItemWidgetDataSources_WidgetDataSourceId] FOREIGN KEY ([WidgetDataSourceId]) REFERENCES [reporter].[ExtensionItemWidgetDataSources] ([Id])
GO


ALTER TABLE [reporter].[ExtensionItemParameter] ADD [DataSourceId] [int]
GO

ALTER PROCEDURE [reporter].[UpdateExtensionItemParameter]
    @ExtensionItem [int],
    @Name [nvarchar](300),
    @ParamName [nvarchar](300),
    @ExtensionParameterType [tinyint],
    @Index [int] = 0,
    @Required [bit] = 0,
    @EmptyText [nvarchar](150),
    @ColumnIndex [tinyint],
    @PageIndex [tinyint],
    @PostfixText [nvarchar](150),
    @MinValue [int],
    @MaxValue [int],
    @LabelWidth [int],
    @ParameterWidth [int],
    @Dependence [nvarchar](150),
    @Visible [tinyint] = 1,
    @Group [nvarchar](300),
    @Postback [nvarchar](300),
    @SPParamName [nvarchar](300),
    @Validator [nvarchar](2048),
    @DefaultValue [nvarchar](max),
    @ValueType [nvarchar](10),
    @SQLSelectCommand [nvarchar](300),
    @OldName [nvarchar](300),
    @DataSourceId [int]
AS
BEGIN
      update ex 
    set ExtensionParameterType = @ExtensionParameterType, [Index] = @Index, Dependence = @Dependence, Required = @Required, EmptyText = @EmptyText,
    ColumnIndex = @ColumnIndex, PageIndex = @PageIndex, PostfixText = @PostfixText, MinValue = @MinValue, MaxValue = @MaxValue, LabelWidth = @LabelWidth,
    ParameterWidth = @ParameterWidth, Visible = @Visible, [Group] = @Group, Postback = @Postback, SPParamName = @SPParamName, Validator = @Validator,
    DefaultValue = @DefaultValue, ValueType = @ValueType, SQLSelectCommand = @SQLSelectCommand, Name = @Name, ParamName = @ParamName, DataSourceId = @DataSourceId
    from[reporter].[ExtensionItemParameter] ex
    where ex.ExtensionItem = @ExtensionItem AND
    (ex.[ParamName] = @ParamName OR
    (ex.[Name] = @Name AND NOT EXISTS(
    SELECT * FROM[reporter].[ExtensionItemParameter] _ex
    WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[ParamName] = @ParamName)
    ) OR
    (ex.[Name] = @OldName AND NOT EXISTS(
    SELECT * FROM[reporter].[ExtensionItemParameter] _ex
    WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[Name] = @Name) AND
    
    NOT EXISTS(SELECT * FROM[reporter].[ExtensionItemParameter] _ex
    WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[ParamName] = @ParamName)
    )
    )
END
GO

ALTER PROCEDURE [reporter].[AddExtensionItemParameter]
    @ID [int] OUT,
    @ExtensionItem [int],
    @ExtensionParameterType [tinyint],
    @Name [nvarchar](300),
    @ParamName [nvarchar](300),
    @Index [int] = 0,
    @Required [bit] = 0,
    @EmptyText [nvarchar](150),
    @ColumnIndex [tinyint],
    @PageIndex [tinyint],
    @PostfixText [nvarchar](150),
    @MinValue [int],
    @MaxValue [int],
    @LabelWidth [int],
    @ParameterWidth [int],
    @Dependence [nvarchar](150),
    @Visible [tinyint] = 1,
    @Group [nvarchar](300),
    @Postback [nvarchar](300),
    @SPParamName [nvarchar](300),
    @Validator [nvarchar](2048),
    @DefaultValue [nvarchar](max),
    @ValueType [nvarchar](10),
    @SQLSelectCommand [nvarchar](300),
    @DataSourceId [int]
AS
BEGIN
    insert into[reporter].[ExtensionItemParameter] 
    ( 
    ExtensionItem, ExtensionParameterType, [Name], [Index], Dependence, Required, EmptyText, ColumnIndex, PageIndex, PostfixText, MinValue, 
    MaxValue, LabelWidth, ParameterWidth, Visible, [Group], Postback, SPParamName, Validator, DefaultValue, ValueType, SQLSelectCommand, ParamName, DataSourceId
    ) 
    values
    ( 
    @ExtensionItem, @ExtensionParameterType, @Name, @Index, @Dependence, @Required, @EmptyText, @ColumnIndex, @PageIndex, @PostfixText, @MinValue, @MaxValue,
    @LabelWidth, @ParameterWidth, @Visible, @Group, @Postback, @SPParamName, @Validator, @DefaultValue, @ValueType, @SQLSelectCommand, @ParamName, @DataSourceId
    )
    SET @ID = SCOPE_IDENTITY()
    if (@DefaultValue is not null)
    begin
    if not exists
    (
    select 1 from reporter.ExtensionItemParameter eip join reporter.ExtensionItemParameter eip2 on
    eip.[Group] = eip2.[Group] and eip.ExtensionItem = eip2.ExtensionItem
    join reporter.rs_ReportParameterValue dwv on eip2.ID = dwv.ExtensionItemParameter
    where eip.ID = @ID and eip.[Index] != eip2.[Index] and eip.[Group] > ''
    )
    insert reporter.rs_ReportParameterValue select ID, @ID, @DefaultValue, null from reporter.rs_Report where rs_ReportDefinition = @ExtensionItem and Deleted is null 
    
    if not exists
    (
    select 1 from reporter.ExtensionItemParameter eip join reporter.ExtensionItemParameter eip2 on
    eip.[Group] = eip2.[Group] and eip.ExtensionItem = eip2.ExtensionItem
    join reporter.DashboardWidgetParameterValue dwv on eip2.ID = dwv.ExtensionItemParameter
    where eip.ID = @ID and eip.[Index] != eip2.[Index] and eip.[Group] > ''
    )
    begin
    insert reporter.DashboardWidgetParameterValue
    select ID, @ID, @DefaultValue, null
    from reporter.DashboardWidget
    where ExtensionItemWidget = @ExtensionItem
    end
    end
END
GO

CREATE PROCEDURE [reporter].[DeleteReportParametersByDataSourceId]
    @DataSourceId [int]
AS
BEGIN
    delete [reporter].[DashboardWidgetParameterValue] where ExtensionItemParameter
    in (select ID from[reporter].[ExtensionItemParameter] where DataSourceId = @DataSourceId)
    delete [reporter].[ExtensionItemParameter] where DataSourceId = @DataSourceId
END
GO
", suppressTransaction: false);
        }

        /// <summary>
        /// Reverting is not supported. Removing this migration from a database means restoring it
        /// by other means.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any attempt to migrate down past this point fails here, before any SQL runs.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Describes the model snapshot Entity Framework compares against when it works out later
        /// migrations. Here the snapshot holds only defaults, not tables.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Unqualified objects map to the reporter schema. Identifiers are capped at 128
            // characters, the SQL Server limit. New integer keys default to identity columns.
            modelBuilder
                .HasDefaultSchema("reporter")
                .HasAnnotation("ProductVersion", "2.2.0-rtm-35687")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
        }
    }
}
