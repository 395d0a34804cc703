using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Swashbuckle.AspNetCore.Annotations;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.WebApiService.Filters;
using System;
using Cyleno.Reporter.Shared.Exceptions;
using System.Linq;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.WebApiService.Controllers.PublicAPI
{
    public partial class VbrJobsController : BaseController
    {
        /// <summary>
        /// Cyleno Cloud Connect Replication Jobs query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns all Cyleno Cloud Connect replica Jobs.
        /// The response can be sorted, paginated, and filtered by specific criteria.
        /// The data can be returned as plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039669" target="_blank">Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039670" target="_blank">Recent Job Runs</a>.<br>
        /// <h3>Response Format</h3>
        /// The response is a <b>Page&lt;Info&gt;</b> JSON format.<br>
        /// The model contains the following properties: <b>totalCount</b> and <b>items</b>. <br>
        /// First one represents the total number of elements that can be returned if no page filter is applied.<br>
        /// The second is the collection of resulting objects, where each object has the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsCloudDirectorReplicationJobInfo2.html" target="_blank">CloudDirectorReplicationJobInfo2</a>**.
        /// </remarks>
        /// <returns>A Page&lt;<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsCloudDirectorReplicationJobInfo2.html" target="_blank">CloudDirectorReplicationJobInfo2</a>&gt; object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudDirectorReplicationJobs")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(Page<CloudDirectorReplicationJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetCloudDirectorReplicationJobs")]
        public async Task<IActionResult> GetCloudDirectorReplicationJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // The caller's sort, filter and paging options are turned into the query object the
            // data provider understands. The page goes back as is, so its total count is whatever
            // the provider reports for the whole filtered set, not just this page.
            SortAndFindQuery sortQuery = query.ToQuery();
            // The list and the single-job lookup share this provider call. A change to its
            // filtering or shape affects both endpoints.
            var page = await _vbrJobsManager.GetCloudDirectorReplicationJobsAsync2(sortQuery);
            return Ok(page);
        }

        /// <summary>
        /// Cyleno Cloud Connect Replication Job query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns a specific Cyleno Cloud Connect replica Job.
        /// The data can be returned in plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039669" target="_blank">Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039670" target="_blank">Recent Job Runs</a>.<br>
        /// <h3>Response Format</h3>
        /// The response returns a single object with the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsCloudDirectorReplicationJobInfo2.html" target="_blank">CloudDirectorReplicationJobInfo2</a>**.
        /// A &lt;404&gt; response is thrown when an object with the specified identifier cannot be found.
        /// </remarks>
        /// <param name="cloudDirectorReplicationJobUid">Cyleno Cloud Connect Replication Job identifier</param>
        /// <returns>A <a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsCloudDirectorReplicationJobInfo2.html" target="_blank">CloudDirectorReplicationJobInfo2</a> object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="404">Object Not Found</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("cloudDirectorReplicationJobs/{cloudDirectorReplicationJobUid:guid}")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(CloudDirectorReplicationJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetCloudDirectorReplicationJob")]
        public async Task<IActionResult> GetCloudDirectorReplicationJob2(Guid cloudDirectorReplicationJobUid)
        {
            // The single-job lookup reuses the list query instead of a dedicated fetch. It is
            // built here with the arguments 0 and 1 and then narrowed by the filter below.
            SortAndFindQuery sortQuery = new SortAndFindQuery(0, 1);
            // The property name is matched as a string against the job info model. If the model
            // property is renamed and this string is not, the filter no longer selects the job and
            // the lookup falls through to not-found.
            sortQuery.Filter = new PredicateExpression { Collation = Collation.InvariantCultureIgnoreCase, Operation = Operation.Equal, Property = "CloudDirectorReplicationJobUid", Value = cloudDirectorReplicationJobUid };
            var page = await _vbrJobsManager.GetCloudDirectorReplicationJobsAsync2(sortQuery);
            // The check uses the total count of matches rather than the items on the page.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault throws InvalidOperationException if the page holds more than one
                // item. The identifier is therefore expected to match at most one job within the
                // page returned.
                return Ok(page.Items.SingleOrDefault());
            }
            // Reaching this line means no job matched. The remarks promise a 404 response for this
            // exception.
            throw new ObjectNotFoundException(typeof(CloudDirectorReplicationJobInfo2), cloudDirectorReplicationJobUid);
        }

        /// <summary>
        /// Cyleno Backup to Tape Jobs query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns all Cyleno Backup to Tape jobs.
        /// The response can be sorted, paginated, and filtered by specific criteria.
        /// The data can be returned as plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039669" target="_blank">Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039670" target="_blank">Recent Job Runs</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039682" target="_blank">Backup to tape Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039683" target="_blank">Recent Job Runs (Inside the tape job)</a>.<br>
        /// <h3>Response Format</h3>
        /// The response is a <b>Page&lt;Info&gt;</b> JSON format.<br>
        /// The model contains the following properties: <b>totalCount</b> and <b>items</b>. <br>
        /// First one represents the total number of elements that can be returned if no page filter is applied.<br>
        /// The second is the collection of resulting objects, where each object has the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupToTapeJobInfo2.html" target="_blank">BackupToTapeJobInfo2</a>**.
        /// </remarks>
        /// <returns>A Page&lt;<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupToTapeJobInfo2.html" target="_blank">BackupToTapeJobInfo2</a>&gt; object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupToTapeJobs")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(Page<BackupToTapeJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetBackupToTapeJobs")]
        public async Task<IActionResult> GetBackupToTapeJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // The caller's sort, filter and paging options are turned into the query object the
            // data provider understands. The page is returned unchanged.
            SortAndFindQuery sortQuery = query.ToQuery();
            // The list and the single-job lookup below share this provider call. A change to its
            // filtering affects both endpoints.
            var page = await _vbrJobsManager.GetBackupToTapeJobsAsync2(sortQuery);
            return Ok(page);
        }

        /// <summary>
        /// Cyleno Backup to Tape Job query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns a specific Cyleno Backup to Tape job.
        /// The data can be returned in plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039669" target="_blank">Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039670" target="_blank">Recent Job Runs</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039682" target="_blank">Backup to tape Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039683" target="_blank">Recent Job Runs (Inside the tape job)</a>.<br>
        /// <h3>Response Format</h3>
        /// The response returns a single object with the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupToTapeJobInfo2.html" target="_blank">BackupToTapeJobInfo2</a>**.
        /// A &lt;404&gt; response is thrown when an object with the specified identifier cannot be found.
        /// </remarks>
        /// <param name="backupToTapeJobUid">Cyleno Backup to Tape Job identifier</param>
        /// <returns>A <a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupToTapeJobInfo2.html" target="_blank">BackupToTapeJobInfo2</a> object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="404">Object Not Found</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupToTapeJobs/{backupToTapeJobUid:guid}")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(BackupToTapeJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetBackupToTapeJob")]
        public async Task<IActionResult> GetBackupToTapeJob2(Guid backupToTapeJobUid)
        {
            // The lookup reuses the list query, built with the arguments 0 and 1 and narrowed by
            // an equality filter on the identifier.
            SortAndFindQuery sortQuery = new SortAndFindQuery(0, 1);
            // The string must match the job info property name exactly. A mismatch turns every
            // lookup into not-found.
            sortQuery.Filter = new PredicateExpression { Collation = Collation.InvariantCultureIgnoreCase, Operation = Operation.Equal, Property = "BackupToTapeJobUid", Value = backupToTapeJobUid };
            var page = await _vbrJobsManager.GetBackupToTapeJobsAsync2(sortQuery);
            // The check uses the total match count rather than the number of items on the page.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault throws if more than one item comes back, so the identifier must
                // pick out at most one job in the page.
                return Ok(page.Items.SingleOrDefault());
            }
            // No job matched this identifier. The remarks promise a 404 response for this
            // exception.
            throw new ObjectNotFoundException(typeof(BackupToTapeJobInfo2), backupToTapeJobUid);
        }

        /// <summary>
        /// Cyleno Backup Copy Jobs query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns all Cyleno Backup Copy jobs.
        /// The response can be sorted, paginated, and filtered by specific criteria.
        /// The data can be returned as plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039669" target="_blank">Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039670" target="_blank">Recent Job Runs</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039679" target="_blank">Backup Copy Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039680" target="_blank">Backup Copy Child Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039681" target="_blank">Recent Job Runs (Inside the Backup Copy Job)</a>.<br>
        /// <h3>Response Format</h3>
        /// The response is a <b>Page&lt;Info&gt;</b> JSON format.<br>
        /// The model contains the following properties: <b>totalCount</b> and <b>items</b>. <br>
        /// First one represents the total number of elements that can be returned if no page filter is applied.<br>
        /// The second is the collection of resulting objects, where each object has the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupCopyJobInfo2.html" target="_blank">BackupCopyJobInfo2</a>**.
        /// </remarks>
        /// <returns>A Page&lt;<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupCopyJobInfo2.html" target="_blank">BackupCopyJobInfo2</a>&gt; object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupCopyJobs")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(Page<BackupCopyJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetBackupCopyJobs")]
        public async Task<IActionResult> GetBackupCopyJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // The caller's sort, filter and paging options are turned into the provider query. The
            // page is returned unchanged, total count included.
            SortAndFindQuery sortQuery = query.ToQuery();
            // The list and the single-job lookup below share this provider call. A change to its
            // filtering affects both endpoints.
            var page = await _vbrJobsManager.GetBackupCopyJobsAsync2(sortQuery);
            return Ok(page);
        }

        /// <summary>
        /// Cyleno Backup Copy Job query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns a specific Cyleno Backup Copy job.
        /// The data can be returned in plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039669" target="_blank">Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039670" target="_blank">Recent Job Runs</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039679" target="_blank">Backup Copy Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039680" target="_blank">Backup Copy Child Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039681" target="_blank">Recent Job Runs (Inside the Backup Copy Job)</a>.<br>
        /// <h3>Response Format</h3>
        /// The response returns a single object with the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupCopyJobInfo2.html" target="_blank">BackupCopyJobInfo2</a>**.
        /// A &lt;404&gt; response is thrown when an object with the specified identifier cannot be found.
        /// </remarks>
        /// <param name="backupCopyJobUid">Cyleno Backup Copy Job identifier</param>
        /// <returns>A <a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupCopyJobInfo2.html" target="_blank">BackupCopyJobInfo2</a> object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="404">Object Not Found</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupCopyJobs/{backupCopyJobUid:guid}")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(BackupCopyJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetBackupCopyJob")]
        public async Task<IActionResult> GetBackupCopyJob2(Guid backupCopyJobUid)
        {
            // The lookup reuses the list query, built with the arguments 0 and 1 and narrowed by
            // an equality filter on the identifier.
            SortAndFindQuery sortQuery = new SortAndFindQuery(0, 1);
            // The string must match the job info property name exactly. A mismatch turns every
            // lookup into not-found.
            sortQuery.Filter = new PredicateExpression { Collation = Collation.InvariantCultureIgnoreCase, Operation = Operation.Equal, Property = "BackupCopyJobUid", Value = backupCopyJobUid };
            var page = await _vbrJobsManager.GetBackupCopyJobsAsync2(sortQuery);
            // The check uses the total match count rather than the items on the page.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault throws if more than one item comes back, so the identifier must
                // pick out at most one job in the page.
                return Ok(page.Items.SingleOrDefault());
            }
            // No backup copy job matched. The remarks promise a 404 response for this exception.
            throw new ObjectNotFoundException(typeof(BackupCopyJobInfo2), backupCopyJobUid);
        }

        /// <summary>
        /// Cyleno Backup Copy Child Jobs query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns all Cyleno Backup Copy job child jobs.
        /// The response can be sorted, paginated, and filtered by specific criteria.
        /// The data can be returned as plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039669" target="_blank">Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039670" target="_blank">Recent Job Runs</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039679" target="_blank">Backup Copy Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039680" target="_blank">Backup Copy Child Jobs Overview</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039681" target="_blank">Recent Job Runs (Inside the Backup Copy Job)</a>.<br>
        /// <h3>Response Format</h3>
        /// The response is a <b>Page&lt;Info&gt;</b> JSON format.<br>
        /// The model contains the following properties: <b>totalCount</b> and <b>items</b>. <br>
        /// First one represents the total number of elements that can be returned if no page filter is applied.<br>
        /// The second is the collection of resulting objects, where each object has the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupCopyChildJobInfo2.html" target="_blank">BackupCopyChildJobInfo2</a>**.
        /// </remarks>
        /// <param name="backupCopyJobUid">Backup Copy Job identifier</param>
        /// <returns>A Page&lt;<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsBackupCopyChildJobInfo2.html" target="_blank">BackupCopyChildJobInfo2</a>&gt; object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("backupCopyJobs/{backupCopyJobUid:guid}/childJobs")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(Page<BackupCopyChildJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetBackupCopyChildJobs")]
        public async Task<IActionResult> GetBackupCopyChildJobs2(Guid backupCopyJobUid, [FromQuery] SortAndFindQueryModel query = null)
        {
            // The parent job identifier is not folded into this query. The caller's filter applies
            // only within that parent's child jobs.
            SortAndFindQuery sortQuery = query.ToQuery();
            // The parent identifier goes to the provider as its own argument. This action raises
            // no not-found error itself, so what an unknown parent yields depends on the provider.
            var page = await _vbrJobsManager.GetBackupCopyChildJobsAsync2(backupCopyJobUid, sortQuery);
            return Ok(page);
        }

        /// <summary>
        /// Cyleno SureBackup Jobs query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns all Cyleno SureBackup jobs.
        /// The response can be sorted, paginated, and filtered by specific criteria.
        /// The data can be returned as plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039590" target="_blank">SureBackup job Resource Utilization</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039591" target="_blank">SureBackup Job Verification Settings</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039589" target="_blank">Last Verification Results on the VM Level</a>.<br>
        /// <h3>Response Format</h3>
        /// The response is a <b>Page&lt;Info&gt;</b> JSON format.<br>
        /// The model contains the following properties: <b>totalCount</b> and <b>items</b>. <br>
        /// First one represents the total number of elements that can be returned if no page filter is applied.<br>
        /// The second is the collection of resulting objects, where each object has the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsSureBackupJobInfo2.html" target="_blank">SureBackupJobInfo2</a>**.
        /// </remarks>
        /// <returns>A Page&lt;<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsSureBackupJobInfo2.html" target="_blank">SureBackupJobInfo2</a>&gt; object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("sureBackupJobs")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(Page<SureBackupJobInfo2>))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmSureBackupJobs")]
        public async Task<IActionResult> GetVmSureBackupJobs2([FromQuery] SortAndFindQueryModel query = null)
        {
            // The caller's sort, filter and paging options are turned into the provider query. The
            // page is returned unchanged.
            SortAndFindQuery sortQuery = query.ToQuery();
            // The list and the single-job lookup below share this provider call. A change to its
            // filtering affects both endpoints.
            var page = await _vbrJobsManager.GetVmSureBackupJobsAsync2(sortQuery);
            return Ok(page);
        }

        /// <summary>
        /// Cyleno SureBackup Job query
        /// </summary>
        /// <remarks>
        /// **In addition to EvteTo caldeRex, the API now supports protection groups of other platform types: AWS, Microsoft 365, and Azure.<br>
        /// To learn what's changed and how you should update your scripts, see the What's New section of the user guide.**<br>
        /// <br>
        /// Returns a specific SureBackup job.
        /// The data can be returned in plain text or as a JSON response.
        /// <h3>Queries supported:</h3>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039590" target="_blank">SureBackup job Resource Utilization</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039591" target="_blank">SureBackup Job Verification Settings</a>.<br>
        /// - <a href="../../../../User_Guide/PdfFiles/MelneRio_RESTful_API.pdf#_Toc198039589" target="_blank">Last Verification Results on the VM Level</a>.<br>
        /// <h3>Response Format</h3>
        /// The response returns a single object with the following interfaces: **<a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsSureBackupJobInfo2.html" target="_blank">SureBackupJobInfo2</a>**.
        /// A &lt;404&gt; response is thrown when an object with the specified identifier cannot be found.
        /// </remarks>
        /// <param name="sureBackupJobUid">Cyleno SureBackup job identifier</param>
        /// <returns>A <a href="../../../pages/chmpriManCLSMelneRioShareableBackupAndReplicationInfoPublicAPIVbrJobsSureBackupJobInfo2.html" target="_blank">SureBackupJobInfo2</a> object</returns>
        /// <response code="200">Success</response>
        /// <response code="403"></response>
        /// <response code="400">Client Error</response>
        /// <response code="404">Object Not Found</response>
        /// <response code="500">Server Error</response>
        [HttpGet]
        [MapToApiVersion("2.2")]
        [MapToApiVersion("2.3")]
        [Route("sureBackupJobs/{sureBackupJobUid:guid}")]
        [AllowRoles(AccessTokenRole.CylenoRestSurveyor, AccessTokenRole.CylenoRestViewer, AccessTokenRole.CylenoRestReportViewer, AccessTokenRole.CylenoRestPortalUser)]
        [AllowLicense("Cyleno ONE REST API is available in the full version only", LicenseType.FreeStandard)]
        [SwaggerResponse(200, "Success", type: typeof(SureBackupJobInfo2))]
        [SwaggerResponse(403)]
        [SwaggerOperation(Tags = new [] { "Cyleno Backup & Replication Jobs" })]
        [ActionName("GetVmSureBackupJob")]
        public async Task<IActionResult> GetVmSureBackupJob2(Guid sureBackupJobUid)
        {
            // The lookup reuses the list query, built with the arguments 0 and 1 and narrowed by
            // an equality filter on the identifier.
            SortAndFindQuery sortQuery = new SortAndFindQuery(0, 1);
            // The string must match the job info property name exactly. A mismatch turns every
            // lookup into not-found.
            sortQuery.Filter = new PredicateExpression { Collation = Collation.InvariantCultureIgnoreCase, Operation = Operation.Equal, Property = "SureBackupJobUid", Value = sureBackupJobUid };
            var page = await _vbrJobsManager.GetVmSureBackupJobsAsync2(sortQuery);
            // The check uses the total match count rather than the items on the page.
            if (page.TotalCount > 0)
            {
                // SingleOrDefault throws if more than one item comes back, so the identifier must
                // pick out at most one job in the page.
                return Ok(page.Items.SingleOrDefault());
            }
            // No job matched this identifier. The remarks promise a 404 response for this
            // exception.
            throw new ObjectNotFoundException(typeof(SureBackupJobInfo2), sureBackupJobUid);
        }
    }
}
