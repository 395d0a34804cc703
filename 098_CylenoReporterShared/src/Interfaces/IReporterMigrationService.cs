/*
 * Declares a single asynchronous migration step with no arguments or result.
 */
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IReporterMigrationService
{
    Task Migrate();
}
