using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services;

/// <summary>
/// Brings the reporter's database to the model of this build: 087's migrations that it has not applied run in
/// order, then the database's scripts (ReporterMigration.CheckDatabase).
/// </summary>
public class ReporterMigrationService : IReporterMigrationService
{
    public Task Migrate() => Task.Run(ReporterMigration.CheckDatabase);
}
