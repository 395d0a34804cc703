using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers;

public partial class ReportFoldersManager : IReportFoldersManager
{
}
