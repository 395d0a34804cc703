/*
 * Captures a dashboard by id into a file at a given width. Only the width is passed, unlike chart
 * capture, which also takes a height.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IDashboardCaptureService
    {
        Task CaptureDashboard(int dashboardId, int width, string outputFilename, CancellationToken cancellationToken);
    }
}
