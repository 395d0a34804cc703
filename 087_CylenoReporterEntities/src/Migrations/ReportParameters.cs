/*
 * Adds four nullable group columns (GroupType, GroupName, GroupValue, GroupDirection) to
 * reporter.ExtensionItemParameter and redefines the two stored procedures that insert and update
 * its rows so they accept and store the new values. Up adds the columns before altering the
 * procedures, because SQL Server resolves the columns of an existing table when it compiles a
 * procedure. Down drops the columns and redefines both procedures without the four parameters.
 * Apart from the group columns and parameters, the procedure bodies are the same in Up and Down,
 * including the default-value seeding in the add procedure.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Cyleno.Reporter.Entities;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration("20190508161040_ReportParameters")]
    public partial class ReportParameters : Migration
    {
        /// <summary>
        /// Runs in order: four AddColumn calls, then the two ALTER PROCEDURE scripts that name
        /// those columns. Each script goes in its own Sql call because ALTER PROCEDURE must be the
        /// first statement of its batch.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable with no default, so existing rows get NULL and need no backfill. The length
            // of 150 matches the nvarchar(150) procedure parameter @GroupDirection, so a value
            // that fits the parameter also fits the column.
            migrationBuilder.AddColumn<string>(
                name: "GroupDirection",
                schema: "reporter",
                table: "ExtensionItemParameter",
                maxLength: 150,
                nullable: true);

            // Same shape as GroupDirection; its length matches the nvarchar(150) parameter
            // @GroupName.
            migrationBuilder.AddColumn<string>(
                name: "GroupName",
                schema: "reporter",
                table: "ExtensionItemParameter",
                maxLength: 150,
                nullable: true);

            // Same shape again; 150 matches the nvarchar(150) parameter @GroupType.
            migrationBuilder.AddColumn<string>(
                name: "GroupType",
                schema: "reporter",
                table: "ExtensionItemParameter",
                maxLength: 150,
                nullable: true);

            // The only one of the four with length 300, matching the nvarchar(300) parameter
            // @GroupValue.
            migrationBuilder.AddColumn<string>(
                name: "GroupValue",
                schema: "reporter",
                table: "ExtensionItemParameter",
                maxLength: 300,
                nullable: true);

            // The four new parameters have no defaults, so every caller of
            // AddExtensionItemParameter must now pass them. The procedure inserts the row and
            // reads its new key with SCOPE_IDENTITY(). When @DefaultValue is not null, it seeds
            // that value for existing reports and dashboard widgets of the item. Each seeding is
            // skipped if another parameter of the same item with the same non-empty [Group] and a
            // different [Index] already has values there. For example, with Group 'Period' at
            // Index 0 already holding report values, adding Index 1 seeds nothing; a null or empty
            // Group never blocks, because it fails the > '' test.
            migrationBuilder.Sql(@"
ALTER PROCEDURE [reporter].[AddExtensionItemParameter]
    @ID                     [int] OUT,
    @ExtensionItem          [int],
    @ExtensionParameterType [tinyint],
    @Name                   [nvarchar](300),
    @ParamName              [nvarchar](300),
    @Index                  [int] = 0,
    @Required               [bit] = 0,
    @EmptyText              [nvarchar](150),
    @ColumnIndex            [tinyint],
    @PageIndex              [tinyint],
    @PostfixText            [nvarchar](150),
    @MinValue               [int],
    @MaxValue               [int],
    @LabelWidth             [int],
    @ParameterWidth         [int],
    @Dependence             [nvarchar](150),
    @Visible                [tinyint] = 1,
    @Group                  [nvarchar](300),
    @Postback               [nvarchar](300),
    @SPParamName            [nvarchar](300),
    @Validator              [nvarchar](2048),
    @DefaultValue           [nvarchar](max),
    @ValueType              [nvarchar](10),
    @SQLSelectCommand       [nvarchar](300),
    @DataSourceId           [int],
    @GroupType              [nvarchar](150),
    @GroupName              [nvarchar](150),
    @GroupValue             [nvarchar](300),
    @GroupDirection         [nvarchar](150)
AS
BEGIN
    insert into[reporter].[ExtensionItemParameter] ( 
      ExtensionItem, ExtensionParameterType, [Name], [Index], Dependence,
      Required, EmptyText, ColumnIndex, PageIndex, PostfixText, MinValue, 
      MaxValue, LabelWidth, ParameterWidth, Visible, [Group], Postback,
      SPParamName, Validator, DefaultValue, ValueType, SQLSelectCommand,
      ParamName, DataSourceId, GroupType, GroupName, GroupValue, GroupDirection
    ) 
    values ( 
      @ExtensionItem, @ExtensionParameterType, @Name, @Index, @Dependence,
      @Required, @EmptyText, @ColumnIndex, @PageIndex, @PostfixText, @MinValue,
      @MaxValue, @LabelWidth, @ParameterWidth, @Visible, @Group, @Postback,
      @SPParamName, @Validator, @DefaultValue, @ValueType, @SQLSelectCommand,
      @ParamName, @DataSourceId, @GroupType, @GroupName, @GroupValue, @GroupDirection
    )
    
    SET @ID = SCOPE_IDENTITY()
    if (@DefaultValue is not null)
    begin
      if not exists (
        select 1 from reporter.ExtensionItemParameter eip 
          join reporter.ExtensionItemParameter eip2 on 
            eip.[Group] = eip2.[Group] and eip.ExtensionItem = eip2.ExtensionItem
          join reporter.rs_ReportParameterValue dwv on
            eip2.ID = dwv.ExtensionItemParameter
        where eip.ID = @ID and eip.[Index] != eip2.[Index] and eip.[Group] > ''
      )
      
      insert reporter.rs_ReportParameterValue 
        select ID, @ID, @DefaultValue, null from reporter.rs_Report 
        where rs_ReportDefinition = @ExtensionItem and Deleted is null 
      
      if not exists (
        select 1 from reporter.ExtensionItemParameter eip 
          join reporter.ExtensionItemParameter eip2 on
            eip.[Group] = eip2.[Group] and eip.ExtensionItem = eip2.ExtensionItem
          join reporter.DashboardWidgetParameterValue dwv on 
            eip2.ID = dwv.ExtensionItemParameter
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
            ");

            // The four group parameters are also required here. The update matches rows of
            // @ExtensionItem in three ways, tried as alternatives: by ParamName; by Name when no
            // row of the item has that ParamName; or by @OldName when neither the new Name nor the
            // ParamName exists yet. For example, a row with Name 'A' and ParamName 'p', called
            // with Name 'B', ParamName 'q' and OldName 'A', matches only through the third test
            // and is renamed. If nothing matches, no row changes and no error is raised. The value
            // tables are not touched.
            migrationBuilder.Sql(@"
ALTER PROCEDURE [reporter].[UpdateExtensionItemParameter]
    @ExtensionItem          [int],
    @Name                   [nvarchar](300),
    @ParamName              [nvarchar](300),
    @ExtensionParameterType [tinyint],
    @Index                  [int] = 0,
    @Required               [bit] = 0,
    @EmptyText              [nvarchar](150),
    @ColumnIndex            [tinyint],
    @PageIndex              [tinyint],
    @PostfixText            [nvarchar](150),
    @MinValue               [int],
    @MaxValue               [int],
    @LabelWidth             [int],
    @ParameterWidth         [int],
    @Dependence             [nvarchar](150),
    @Visible                [tinyint] = 1,
    @Group                  [nvarchar](300),
    @Postback               [nvarchar](300),
    @SPParamName            [nvarchar](300),
    @Validator              [nvarchar](2048),
    @DefaultValue           [nvarchar](max),
    @ValueType              [nvarchar](10),
    @SQLSelectCommand       [nvarchar](300),
    @OldName                [nvarchar](300),
    @DataSourceId           [int],
    @GroupType              [nvarchar](150),
    @GroupName              [nvarchar](150),
    @GroupValue             [nvarchar](300),
    @GroupDirection         [nvarchar](150)
AS
BEGIN
    update ex 
    set 
      ExtensionParameterType = @ExtensionParameterType, 
      [Index]                = @Index, 
      Dependence             = @Dependence,
      Required               = @Required, 
      EmptyText              = @EmptyText,
      ColumnIndex            = @ColumnIndex,
      PageIndex              = @PageIndex,
      PostfixText            = @PostfixText,
      MinValue               = @MinValue,
      MaxValue               = @MaxValue,
      LabelWidth             = @LabelWidth,
      ParameterWidth         = @ParameterWidth,
      Visible                = @Visible, 
      [Group]                = @Group,
      Postback               = @Postback,
      SPParamName            = @SPParamName,
      Validator              = @Validator,
      DefaultValue           = @DefaultValue,
      ValueType              = @ValueType,
      SQLSelectCommand       = @SQLSelectCommand,
      Name                   = @Name,
      ParamName              = @ParamName,
      DataSourceId           = @DataSourceId,
      GroupType              = @GroupType,
      GroupName              = @GroupName,
      GroupValue             = @GroupValue,
      GroupDirection         = @GroupDirection
    from[reporter].[ExtensionItemParameter] ex
    where ex.ExtensionItem = @ExtensionItem 
      AND (
          ex.[ParamName] = @ParamName OR (
            ex.[Name] = @Name AND NOT EXISTS (
              SELECT * FROM[reporter].[ExtensionItemParameter] _ex
              WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[ParamName] = @ParamName
            )
          )
        OR (
          ex.[Name] = @OldName AND NOT EXISTS (
            SELECT * FROM[reporter].[ExtensionItemParameter] _ex
            WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[Name] = @Name
          )
          AND   
            NOT EXISTS (
              SELECT * FROM[reporter].[ExtensionItemParameter] _ex
              WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[ParamName] = @ParamName
            )
        )
      )
END
GO
            ");
        }

        /// <summary>
        /// Drops the four columns, then redefines both procedures without the group parameters. In
        /// between, the procedures still name the dropped columns and would fail if called.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping works while the procedures still reference the column, because they are not
            // schema-bound. Any data stored in the four columns is lost.
            migrationBuilder.DropColumn(
                name: "GroupDirection",
                schema: "reporter",
                table: "ExtensionItemParameter");

            // Drops GroupName; the procedures stop referring to it once the scripts below redefine
            // them.
            migrationBuilder.DropColumn(
                name: "GroupName",
                schema: "reporter",
                table: "ExtensionItemParameter");

            // Drops GroupType, for the same reason as the other columns.
            migrationBuilder.DropColumn(
                name: "GroupType",
                schema: "reporter",
                table: "ExtensionItemParameter");

            // Drops GroupValue, the last of the four columns added in Up.
            migrationBuilder.DropColumn(
                name: "GroupValue",
                schema: "reporter",
                table: "ExtensionItemParameter");

            // Redefines AddExtensionItemParameter with only the columns that remain after the
            // drops. The insert and the group-aware default seeding for rs_ReportParameterValue
            // and DashboardWidgetParameterValue are the same as in Up. The first IF NOT EXISTS has
            // no begin/end, so it guards only the single insert that follows it. Both seeding
            // inserts fill the target columns by position: row ID, new parameter ID, default
            // value, null.
            migrationBuilder.Sql(@"
ALTER PROCEDURE [reporter].[AddExtensionItemParameter]
    @ID                     [int] OUT,
    @ExtensionItem          [int],
    @ExtensionParameterType [tinyint],
    @Name                   [nvarchar](300),
    @ParamName              [nvarchar](300),
    @Index                  [int] = 0,
    @Required               [bit] = 0,
    @EmptyText              [nvarchar](150),
    @ColumnIndex            [tinyint],
    @PageIndex              [tinyint],
    @PostfixText            [nvarchar](150),
    @MinValue               [int],
    @MaxValue               [int],
    @LabelWidth             [int],
    @ParameterWidth         [int],
    @Dependence             [nvarchar](150),
    @Visible                [tinyint] = 1,
    @Group                  [nvarchar](300),
    @Postback               [nvarchar](300),
    @SPParamName            [nvarchar](300),
    @Validator              [nvarchar](2048),
    @DefaultValue           [nvarchar](max),
    @ValueType              [nvarchar](10),
    @SQLSelectCommand       [nvarchar](300),
    @DataSourceId           [int]
AS
BEGIN
    insert into[reporter].[ExtensionItemParameter] ( 
      ExtensionItem, ExtensionParameterType, [Name], [Index], Dependence,
      Required, EmptyText, ColumnIndex, PageIndex, PostfixText, MinValue, 
      MaxValue, LabelWidth, ParameterWidth, Visible, [Group], Postback,
      SPParamName, Validator, DefaultValue, ValueType, SQLSelectCommand,
      ParamName, DataSourceId
    ) 
    values ( 
      @ExtensionItem, @ExtensionParameterType, @Name, @Index, @Dependence,
      @Required, @EmptyText, @ColumnIndex, @PageIndex, @PostfixText, @MinValue,
      @MaxValue, @LabelWidth, @ParameterWidth, @Visible, @Group, @Postback,
      @SPParamName, @Validator, @DefaultValue, @ValueType, @SQLSelectCommand,
      @ParamName, @DataSourceId
    )
    
    SET @ID = SCOPE_IDENTITY()
    if (@DefaultValue is not null)
    begin
      if not exists (
        select 1 from reporter.ExtensionItemParameter eip 
          join reporter.ExtensionItemParameter eip2 on 
            eip.[Group] = eip2.[Group] and eip.ExtensionItem = eip2.ExtensionItem
          join reporter.rs_ReportParameterValue dwv on
            eip2.ID = dwv.ExtensionItemParameter
        where eip.ID = @ID and eip.[Index] != eip2.[Index] and eip.[Group] > ''
      )
      
      insert reporter.rs_ReportParameterValue 
        select ID, @ID, @DefaultValue, null from reporter.rs_Report 
        where rs_ReportDefinition = @ExtensionItem and Deleted is null 
      
      if not exists (
        select 1 from reporter.ExtensionItemParameter eip 
          join reporter.ExtensionItemParameter eip2 on
            eip.[Group] = eip2.[Group] and eip.ExtensionItem = eip2.ExtensionItem
          join reporter.DashboardWidgetParameterValue dwv on 
            eip2.ID = dwv.ExtensionItemParameter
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
            ");

            // Redefines UpdateExtensionItemParameter without the group columns, keeping the same
            // three-way match on ParamName, Name and @OldName as in Up. Callers that still pass
            // the four group parameters would get an error from SQL Server once this runs.
            migrationBuilder.Sql(@"
ALTER PROCEDURE [reporter].[UpdateExtensionItemParameter]
    @ExtensionItem          [int],
    @Name                   [nvarchar](300),
    @ParamName              [nvarchar](300),
    @ExtensionParameterType [tinyint],
    @Index                  [int] = 0,
    @Required               [bit] = 0,
    @EmptyText              [nvarchar](150),
    @ColumnIndex            [tinyint],
    @PageIndex              [tinyint],
    @PostfixText            [nvarchar](150),
    @MinValue               [int],
    @MaxValue               [int],
    @LabelWidth             [int],
    @ParameterWidth         [int],
    @Dependence             [nvarchar](150),
    @Visible                [tinyint] = 1,
    @Group                  [nvarchar](300),
    @Postback               [nvarchar](300),
    @SPParamName            [nvarchar](300),
    @Validator              [nvarchar](2048),
    @DefaultValue           [nvarchar](max),
    @ValueType              [nvarchar](10),
    @SQLSelectCommand       [nvarchar](300),
    @OldName                [nvarchar](300),
    @DataSourceId           [int]
AS
BEGIN
    update ex 
    set 
      ExtensionParameterType = @ExtensionParameterType, 
      [Index]                = @Index, 
      Dependence             = @Dependence,
      Required               = @Required, 
      EmptyText              = @EmptyText,
      ColumnIndex            = @ColumnIndex,
      PageIndex              = @PageIndex,
      PostfixText            = @PostfixText,
      MinValue               = @MinValue,
      MaxValue               = @MaxValue,
      LabelWidth             = @LabelWidth,
      ParameterWidth         = @ParameterWidth,
      Visible                = @Visible, 
      [Group]                = @Group,
      Postback               = @Postback,
      SPParamName            = @SPParamName,
      Validator              = @Validator,
      DefaultValue           = @DefaultValue,
      ValueType              = @ValueType,
      SQLSelectCommand       = @SQLSelectCommand,
      Name                   = @Name,
      ParamName              = @ParamName,
      DataSourceId           = @DataSourceId
    from[reporter].[ExtensionItemParameter] ex
    where ex.ExtensionItem = @ExtensionItem 
      AND (
          ex.[ParamName] = @ParamName OR (
            ex.[Name] = @Name AND NOT EXISTS (
              SELECT * FROM[reporter].[ExtensionItemParameter] _ex
              WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[ParamName] = @ParamName
            )
          )
        OR (
          ex.[Name] = @OldName AND NOT EXISTS (
            SELECT * FROM[reporter].[ExtensionItemParameter] _ex
            WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[Name] = @Name
          )
          AND   
            NOT EXISTS (
              SELECT * FROM[reporter].[ExtensionItemParameter] _ex
              WHERE _ex.ExtensionItem = ex.ExtensionItem AND _ex.[ParamName] = @ParamName
            )
        )
      )
END
GO
            ");
        }
    }
}
