#pragma warning disable 1591

namespace Cyleno.Reporter.Entities.Migrations
{
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(ReporterDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20220621132323_EmailOauthMigration")]
    public partial class EmailOauthMigration : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "EMailSettings",
                schema: "common",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    SelectedKind = table.Column<int>(nullable: false),
                    EnableEmailNotifications = table.Column<bool>(nullable: false),
                    SmtpSettingsId = table.Column<string>(nullable: true),
                    XOAuth2SettingsId = table.Column<string>(nullable: true),
                    EntraOAuth2SettingsId = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EMailSettings", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EMailSettingsServers",
                schema: "common",
                columns: table => new
                {
                    Id = table.Column<string>(maxLength: 255, nullable: false),
                    ServerType = table.Column<int>(nullable: false),
                    LastAccessTime = table.Column<System.DateTimeOffset>(nullable: true),
                    Flags = table.Column<int>(nullable: false, defaultValueSql: "0"),
                    TimeoutMs = table.Column<int>(nullable: true),
                    SendFrom = table.Column<string>(maxLength: 500, nullable: true),
                    Authenticated = table.Column<bool>(nullable: false),
                    Verified = table.Column<bool>(nullable: false),
                    ServerAddress = table.Column<string>(maxLength: 500, nullable: true),
                    SmtpUserName = table.Column<string>(maxLength: 500, nullable: true),
                    SmtpPassword = table.Column<string>(nullable: true, defaultValue: ""),
                    SmtpUseSsl = table.Column<bool>(nullable: false),
                    SmtpUseCredentials = table.Column<bool>(nullable: false),
                    OAuth2UseCustomSettings = table.Column<bool>(nullable: false),
                    OAuth2CustomServerUrl = table.Column<string>(nullable: true),
                    OAuth2CustomScopes = table.Column<string>(nullable: true, defaultValue: ""),
                    OAuth2CustomClientId = table.Column<string>(nullable: true),
                    OAuth2CustomClientSecret = table.Column<string>(nullable: true),
                    OAuth2CustomRedirectUri = table.Column<string>(nullable: true),
                    OAuth2CustomTokenEmail = table.Column<string>(nullable: true, defaultValue: ""),
                    OAuth2CustomTokenExpirationTime = table.Column<System.DateTimeOffset>(nullable: true),
                    OAuth2CustomAccessTokenReference = table.Column<string>(nullable: true, defaultValue: "")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EMailSettingsServers", x => x.Id);
                });

            migrationBuilder.Sql(@"
IF EXISTS (SELECT * FROM [common].[EMailSetting] where ISNULL(Host,'') <> '')
BEGIN
    INSERT INTO [common].[EMailSettings] 
            ([SelectedKind],[EnableEmailNotifications],[SmtpSettingsId]) 
     VALUES (1, 1,'SMTP-migrated');
    INSERT INTO [common].[EMailSettingsServers]
       ([Id],[ServerType],[Flags],[LastAccessTime],[TimeoutMs],[SendFrom],[Authenticated],[Verified],[ServerAddress],[SmtpUserName],[SmtpPassword],[SmtpUseSsl],[SmtpUseCredentials],[OAuth2UseCustomSettings])
     SELECT TOP 1
	   'SMTP-migrated',
	   1, 1, NULL, [Timeout], [From],1,0,
	   [ServerAddress]=('smtp://'+[Host]+':'+CAST(ISNULL([Port],25) as nvarchar)),
	   [Login],[Password],ISNULL([UseSSL],0),	   
	   UseCredentials=CASE WHEN ISNULL([Password],'')<>'' THEN 1 ELSE 0 END,
	   0
     FROM [common].[EMailSetting]
END;
GO
DROP TABLE [common].[EMailSetting]
GO");
        }
    }
}
