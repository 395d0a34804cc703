/*
 * Declares, as an abstract ASP.NET Core controller, the HTTP contract for a set of maintenance
 * endpoints: reading a database state, reading, replacing and testing connection parameters,
 * clearing a cache and starting a cleanup task. A concrete subclass supplies every method body.
 * The attributes here fix the verbs, paths and documented response types, so routing and the API
 * description come from this class whatever the subclass does.
 */
#nullable enable

using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0
{
	/// <summary>
	/// The empty class route adds no prefix, and every action path begins with a slash, which
	/// ASP.NET Core treats as absolute. With ApiController, invalid model state is answered with
	/// 400 before an action runs.
	/// </summary>
	[ApiController]
	[Route("")]
	public abstract class IMaintenanceController : CCylenoControllerBase
	{
		/// <summary>
		/// Every action lists the same six error statuses, each with a Models.Error body; only the
		/// success status and its type differ between actions.
		/// </summary>
		[HttpGet]
		[Route("/api/v1/maintenance/databaseState")]
		[ProducesResponseType(200, Type = typeof(DatabaseStateResponse))]
		[ProducesResponseType(400, Type = typeof(Models.Error))]
		[ProducesResponseType(401, Type = typeof(Models.Error))]
		[ProducesResponseType(403, Type = typeof(Models.Error))]
		[ProducesResponseType(404, Type = typeof(Models.Error))]
		[ProducesResponseType(500, Type = typeof(Models.Error))]
		[ProducesResponseType(503, Type = typeof(Models.Error))]
		public abstract Task<ActionResult<DatabaseStateResponse>> GetDatabaseState();
		
		/// <summary>
		/// GET and POST share this path and are told apart by verb alone. The GET returns
		/// ConnectionParams, while the POST takes ConnectionStringRequest.
		/// </summary>
		[HttpGet]
		[Route("/api/v1/maintenance/connectionString")]
		[ProducesResponseType(200, Type = typeof(ConnectionParams))]
		[ProducesResponseType(400, Type = typeof(Models.Error))]
		[ProducesResponseType(401, Type = typeof(Models.Error))]
		[ProducesResponseType(403, Type = typeof(Models.Error))]
		[ProducesResponseType(404, Type = typeof(Models.Error))]
		[ProducesResponseType(500, Type = typeof(Models.Error))]
		[ProducesResponseType(503, Type = typeof(Models.Error))]
		public abstract Task<ActionResult<ConnectionParams>> GetConnectionString();
		
		/// <summary>
		/// Declared success is 204 with no body. ApiController binds the complex request from the
		/// body, and Required makes a missing body fail validation with 400.
		/// </summary>
		[HttpPost]
		[Route("/api/v1/maintenance/connectionString")]
		[ProducesResponseType(204)]
		[ProducesResponseType(400, Type = typeof(Models.Error))]
		[ProducesResponseType(401, Type = typeof(Models.Error))]
		[ProducesResponseType(403, Type = typeof(Models.Error))]
		[ProducesResponseType(404, Type = typeof(Models.Error))]
		[ProducesResponseType(500, Type = typeof(Models.Error))]
		[ProducesResponseType(503, Type = typeof(Models.Error))]
		public abstract Task<ActionResult> PostConnectionString([Required] ConnectionStringRequest request);
		
		
		/// <summary>
		/// Takes the same ConnectionParams type that the GET returns, so a client can test exactly
		/// what it read back.
		/// </summary>
		[HttpPost]
		[Route("/api/v1/maintenance/connectionString/test")]
		[ProducesResponseType(200, Type = typeof(TestConnectionStringResponse))]
		[ProducesResponseType(400, Type = typeof(Models.Error))]
		[ProducesResponseType(401, Type = typeof(Models.Error))]
		[ProducesResponseType(403, Type = typeof(Models.Error))]
		[ProducesResponseType(404, Type = typeof(Models.Error))]
		[ProducesResponseType(500, Type = typeof(Models.Error))]
		[ProducesResponseType(503, Type = typeof(Models.Error))]
		public abstract Task<ActionResult<TestConnectionStringResponse>> TestConnectionString(
			[Required] ConnectionParams request);

		/// <summary>
		/// Takes no input, and declared success is 204 with no body.
		/// </summary>
		[HttpPost]
		[Route("/api/v1/maintenance/clearCache")]
		[ProducesResponseType(204)]
		[ProducesResponseType(400, Type = typeof(Models.Error))]
		[ProducesResponseType(401, Type = typeof(Models.Error))]
		[ProducesResponseType(403, Type = typeof(Models.Error))]
		[ProducesResponseType(404, Type = typeof(Models.Error))]
		[ProducesResponseType(500, Type = typeof(Models.Error))]
		[ProducesResponseType(503, Type = typeof(Models.Error))]
		public abstract Task<ActionResult> ClearCache();

		/// <summary>
		/// The request is bound from the body and validated the same way as the connection-string
		/// POST.
		/// </summary>
		[HttpPost]
		[Route("/api/v1/maintenance/cleanupTask/start")]
		[ProducesResponseType(204)]
		[ProducesResponseType(400, Type = typeof(Models.Error))]
		[ProducesResponseType(401, Type = typeof(Models.Error))]
		[ProducesResponseType(403, Type = typeof(Models.Error))]
		[ProducesResponseType(404, Type = typeof(Models.Error))]
		[ProducesResponseType(500, Type = typeof(Models.Error))]
		[ProducesResponseType(503, Type = typeof(Models.Error))]
		public abstract Task<ActionResult> CleanupTaskStart([Required] StartCleanupRequest request);
	}
}
