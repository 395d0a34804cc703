using System;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IReporterMigrationService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ReporterMigrationService : IReporterMigrationService
    {
        public Task Migrate() => throw new NotSupportedException("not part of this build");
    }
}
