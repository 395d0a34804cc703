/*
 * Runs a report data query in three steps. CreateForwardQuery builds the query from a
 * ReportDataRequestDto and returns its Guid. ReadForwardQuery reads DataPageResponseDto pages
 * using that Guid and an int batch. ReleaseForwardQuery then releases the query by the same Guid.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports;
using Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;
using Cyleno.Reporter.Shared.Interfaces.Rest;

namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    public interface IChamberOfReportsForwardReaderService
    {
        Task<Guid> CreateForwardQuery(ReportDataRequestDto request, CancellationToken cancellationToken);
        Task<DataPageResponseDto> ReadForwardQuery(Guid queryId, int batch, CancellationToken cancellationToken);
        Task ReleaseForwardQuery(Guid queryId, CancellationToken cancellationToken);
    }
}
