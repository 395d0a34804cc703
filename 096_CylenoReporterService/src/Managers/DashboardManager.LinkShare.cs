/*
 * Builds the public share link for a dashboard, whose secret is a refresh token. The dashboard is
 * loaded with its public access record and that record's user, checked for restriction and write
 * access, and audited before any token work. The stored token pair is reused when found; otherwise
 * a new pair is created and its id saved back to the record.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAccess;
using Cyleno.Reporter.Shared.Interfaces;
using MelneRio.TokenProvider;

namespace Cyleno.Reporter.Service.Managers ;

/// <inheritdoc cref="IDashboardManager" />
public partial class DashboardManager : IDashboardManager
{
	/// <inheritdoc />
	public async Task<LinkShareInfo> GetDashboardLinkShare(int dashboardId, int userId, CancellationToken cancellationToken)
	{
		await using var dbContext = new ReporterDbContext();

		var user = await GetUserWithRoles(dbContext, userId);

		// Only dashboards whose Deleted equals its default match, and the public access user is
		// loaded because the token request below reads it.
		var dashboard = await dbContext.Dashboards
										.Include(d => d.PublicAccess)
										.ThenInclude(p => p.User)
										.Include(d => d.PublicAccess)
											.SingleOrDefaultAsync(d => d.Id == dashboardId
															&& d.Deleted == default
															, cancellationToken);

		if (dashboard is null)
		{ throw new ObjectNotFoundException($"Dashboard with ID \"{dashboardId}\" not found"); }

		// A missing dashboard is reported before any permission check, and the restriction check
		// runs before the per-user write check.
		await _permissionsCalculator.ThrowIfDashboardRestricted(dashboardId, cancellationToken);

		ThrowIfNoWriteAccess(dashboard, user);

		_auditService.ReportDataAccess(AuditSource.GetSource(),
			$"Internal REST API method \"GET dashboard direct link access state\" was executed for the dashboard \"{dashboard.Name}\"."
			, dashboardId.ToString());

		JwtTokenPair? jwtTokenPair;

		// With no record or sharing disabled, the link gets an empty secret and no token lookup or
		// save happens.
		if (dashboard.PublicAccess is null || !dashboard.PublicAccess.Enabled)
		{
			return new LinkShareInfo
			{
				EnableShare = false,
				Link        = $"/dashboards/{dashboardId}?secret="
			};
		}

		// Repeated calls return the same link while the stored token id still resolves; only a
		// null result creates a new pair.
		jwtTokenPair = await _accessTokenProvider.TryGetTokenPair(dashboard.PublicAccess.AccessTokenId, cancellationToken);
		if (jwtTokenPair == null)
		{
			// With no linked user, Login, Sid and ReporterUserId are all null.
			jwtTokenPair = await _accessTokenProvider.CreateTokenPair(new TokenRequestData
			{
				Login				= dashboard.PublicAccess.User?.DisplayName,
				Sid					= dashboard.PublicAccess.User?.Sid,
				ReporterUserId		= dashboard.PublicAccess.User?.Id.Less1ToNull(),
				Role				= One.Enums.AccessTokenRole.User,
				Flags				= One.Enums.AccessTokenFlags.IsPublicLink,
				TokenPurpose		= "DashboardLinkShare",
				AdditionalClaims	= new Dictionary<string, string>{{ "SharedDashboardId", dashboardId.ToString() }},
			}, cancellationToken);

			dashboard.PublicAccess.AccessTokenId = jwtTokenPair.TokenInfo.Id;

			// Saving the new token id lets the next call find this pair instead of creating
			// another.
			dbContext.DashboardPublicAccesses.Update(dashboard.PublicAccess);
			await dbContext.SaveChangesAsync(cancellationToken);
		}

		// EnableShare is true on this path, since disabled sharing returned earlier.
		return new LinkShareInfo
		{
			EnableShare = dashboard.PublicAccess?.Enabled ?? false,
			Link        = $"/dashboards/{dashboardId}?secret={jwtTokenPair.JwtRefreshToken}"
		};
	}
}
