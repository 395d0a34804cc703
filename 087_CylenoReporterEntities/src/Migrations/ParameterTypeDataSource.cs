/*
 * Extends the reporter schema so that parameter types can carry data sources and item parameters
 * can be ordered. It adds two columns, widens two type columns from 10 to 30 characters, and
 * creates two linked tables with foreign keys and indexes. It then redefines the two stored
 * procedures that write ExtensionItemParameter rows so they accept and store the new Order value.
 * The steps in Up run in sequence, and each table must exist before a step refers to it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Cyleno.Reporter.Entities.Migrations
{
    [DbContext(typeof(ReporterDbContext))]
    [Migration( "20190712144217_ParameterTypeDataSource" )]
    public partial class ParameterTypeDataSource : Migration
    {
        /// <summary>
        /// Entity Framework Core calls this method when the migration is applied; the schema
        /// changes come first, and the procedure rewrites come after because they refer to the new
        /// Order column.
        /// </summary>
        protected override void Up( MigrationBuilder migrationBuilder )
        {
            // UiType is nullable, so existing parameter types need no value and keep NULL.
            migrationBuilder.AddColumn<string>(
                name: "UiType",
                schema: "reporter",
                table: "ExtensionParameterType",
                maxLength: 256,
                nullable: true );

            // Order is non-nullable, so the default of 0 is what fills every existing
            // ExtensionItemParameter row when the column is added.
            migrationBuilder.AddColumn<int>(
                name: "Order",
                schema: "reporter",
                table: "ExtensionItemParameter",
                nullable: false,
                defaultValue: 0 );

            // The column widens from nvarchar(10) to nvarchar(30) and stays nullable, so existing
            // values fit unchanged; the procedures below declare @ValueType as nvarchar(30) to
            // match.
            migrationBuilder.AlterColumn<string>(
                name: "ValueType",
                schema: "reporter",
                table: "ExtensionItemParameter",
                maxLength: 30,
                nullable: true,
                oldClrType: typeof( string ),
                oldType: "nvarchar(10)",
                oldMaxLength: 10,
                oldNullable: true );

            // The same widening is applied here, so this column has the same 30-character limit as
            // ParameterType in the new ParameterTypeDataSourceParameter table.
            migrationBuilder.AlterColumn<string>(
                name: "ParameterType",
                schema: "reporter",
                table: "ExtensionItemWidgetDataSourceParameters",
                maxLength: 30,
                nullable: true,
                oldClrType: typeof( string ),
                oldType: "nvarchar(10)",
                oldMaxLength: 10,
                oldNullable: true );

            // Each row ties one extension parameter type to a data source description; Id is an
            // identity column, so the database assigns it on insert.
            migrationBuilder.CreateTable(
                name: "ParameterTypeDataSource",
                schema: "reporter",
                columns: table => new
                {
                    Id = table.Column<int>( nullable: false )
                        .Annotation( "SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn ),
                    ParameterTypeId = table.Column<byte>( nullable: false ),
                    SourceValueType = table.Column<byte>( nullable: false ),
                    SqlSelectCommandTemplate = table.Column<string>( maxLength: 1024, nullable: true ),
                    DataSource = table.Column<string>( maxLength: 1024, nullable: true ),
                    UseValueParam = table.Column<bool>( nullable: false )
                },
                constraints: table =>
                {
                    // Id is the only key, so several data source rows may point at the same
                    // parameter type.
                    table.PrimaryKey( "PK_ParameterTypeDataSource", x => x.Id );
                    // ParameterTypeId is a byte, which matches the tinyint @ExtensionParameterType
                    // used by the procedures; Restrict blocks deleting a parameter type while any
                    // data source row still refers to it.
                    table.ForeignKey(
                        name: "FK_reporter.ParameterTypeDataSources_reporter.ParameterType_ParameterTypeId",
                        column: x => x.ParameterTypeId,
                        principalSchema: "reporter",
                        principalTable: "ExtensionParameterType",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict );
                } );

            // This table is created after ParameterTypeDataSource because its foreign key points
            // there.
            migrationBuilder.CreateTable(
                name: "ParameterTypeDataSourceParameter",
                schema: "reporter",
                columns: table => new
                {
                    Id = table.Column<int>( nullable: false )
                        .Annotation( "SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn ),
                    WidgetDataSourceId = table.Column<int>( nullable: false ),
                    ParameterName = table.Column<string>( maxLength: 300, nullable: true ),
                    ParameterType = table.Column<string>( maxLength: 30, nullable: true ),
                    DependsOn = table.Column<string>( maxLength: 1024, nullable: true ),
                    DefaultValue = table.Column<string>( nullable: true ),
                    Required = table.Column<bool>( nullable: false )
                },
                constraints: table =>
                {
                    // Rows are keyed only by their identity Id, so nothing here stops two rows
                    // with the same ParameterName for one data source.
                    table.PrimaryKey( "PK_ParameterTypeDataSourceParameter", x => x.Id );
                    // The WidgetDataSourceId column holds the parent ParameterTypeDataSource.Id;
                    // Restrict means a data source cannot be deleted while parameter rows still
                    // refer to it.
                    table.ForeignKey(
                        name: "FK_reporter.ParameterTypeDataSourceParameters_reporter.ParameterTypeDataSources_ParameterTypeDataSourceId",
                        column: x => x.WidgetDataSourceId,
                        principalSchema: "reporter",
                        principalTable: "ParameterTypeDataSource",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict );
                } );

            // This index on the foreign key column lets the data sources of one parameter type be
            // found without a table scan.
            migrationBuilder.CreateIndex(
                name: "IX_ParameterTypeId",
                schema: "reporter",
                table: "ParameterTypeDataSource",
                column: "ParameterTypeId" );

            // This index is on WidgetDataSourceId, the foreign key column, so the parameters of
            // one data source can be looked up directly.
            migrationBuilder.CreateIndex(
                name: "IX_ParameterTypeDataSourceId",
                schema: "reporter",
                table: "ParameterTypeDataSourceParameter",
                column: "WidgetDataSourceId" );

            // The procedure overwrites every column of the matching rows, now including [Order].
            // It matches rows within @ExtensionItem in three ways: by ParamName; by Name when no
            // row has that ParamName; or by @OldName when no row already has the new Name or the
            // ParamName. For example, suppose item 5 has a row with Name A and ParamName p1. A
            // call with Name B, OldName A and ParamName p2 finds no p2 row and no B row, so the A
            // row is matched and renamed to B with ParamName p2.
            migrationBuilder.Sql( @"ALTER PROCEDURE [reporter].[UpdateExtensionItemParameter]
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
    @ValueType              [nvarchar](30),
    @SQLSelectCommand       [nvarchar](300),
    @OldName                [nvarchar](300),
    @DataSourceId           [int],
    @GroupType              [nvarchar](150),
    @GroupName              [nvarchar](150),
    @GroupValue             [nvarchar](300),
    @GroupDirection         [nvarchar](150),
	@Order                  [int]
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
      GroupDirection         = @GroupDirection,
      [Order]                = @Order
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
END" );

            // The procedure inserts one ExtensionItemParameter row, including [Order], and returns
            // its identity through @ID using SCOPE_IDENTITY. When @DefaultValue is not null, it
            // then seeds stored values with that default. One value goes to each rs_Report of the
            // definition whose Deleted is null, and one to each DashboardWidget whose
            // ExtensionItemWidget equals the item. Each of the two seeding inserts is skipped if
            // another parameter of the same item, in the same group but with a different Index,
            // already has stored values in that target table. The inserted rows supply the report
            // or widget ID, the new parameter ID, the default value and a null, matched to the
            // target table's columns by position.
            migrationBuilder.Sql( @"ALTER PROCEDURE [reporter].[AddExtensionItemParameter]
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
    @ValueType              [nvarchar](30),
    @SQLSelectCommand       [nvarchar](300),
    @DataSourceId           [int],
    @GroupType              [nvarchar](150),
    @GroupName              [nvarchar](150),
    @GroupValue             [nvarchar](300),
    @GroupDirection         [nvarchar](150),
	@Order					[int]
AS
BEGIN
    insert into[reporter].[ExtensionItemParameter] ( 
      ExtensionItem, ExtensionParameterType, [Name], [Index], Dependence,
      Required, EmptyText, ColumnIndex, PageIndex, PostfixText, MinValue, 
      MaxValue, LabelWidth, ParameterWidth, Visible, [Group], Postback,
      SPParamName, Validator, DefaultValue, ValueType, SQLSelectCommand,
      ParamName, DataSourceId, GroupType, GroupName, GroupValue, GroupDirection,
	  [Order]
    ) 
    values ( 
      @ExtensionItem, @ExtensionParameterType, @Name, @Index, @Dependence,
      @Required, @EmptyText, @ColumnIndex, @PageIndex, @PostfixText, @MinValue,
      @MaxValue, @LabelWidth, @ParameterWidth, @Visible, @Group, @Postback,
      @SPParamName, @Validator, @DefaultValue, @ValueType, @SQLSelectCommand,
      @ParamName, @DataSourceId, @GroupType, @GroupName, @GroupValue, @GroupDirection, @Order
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
" );
        }
    }
}
