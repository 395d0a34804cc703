/*
 * Turns the saved ExclusionType parameter into per-table visibility. The parameter holds a
 * comma-separated list of exclusion type numbers. Each known exclusion table is shown when its
 * number is in the list and hidden otherwise. An empty list or a lone -1 keeps the layout as it
 * is.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.PackInstaller.Migrations.V13;

public class BackupJobDataExclusionsMigrationV13 : IReportLayoutMigration
{
	private const string ExclusionTypeParameterName = "ExclusionType";

	/// <summary>
	/// Links table ids to exclusion type numbers; lookups ignore case, and tables not listed here
	/// keep their current visibility.
	/// </summary>
	private readonly ImmutableDictionary<string, int> _exclusionTypeMapping = new[]
	{
		new KeyValuePair<string, int>("table_details_object_level_exclusions", 1),
		new KeyValuePair<string, int>("table_details_disk_exclusions", 2),
		new KeyValuePair<string, int>("table_details_file_system_exclusions", 3),
		new KeyValuePair<string, int>("table_details_default_exclusions", 4)
	}.ToImmutableDictionary(StringComparer.OrdinalIgnoreCase);

	public Task Migrate(WebViewLayoutInfo layoutInfo, ReportMigrationModel reportMigrationModel, ReporterDbContext reporterContext)
	{
		foreach ((string parameterName, var parameterValue) in reportMigrationModel.Parameters)
		{
			if (string.Equals(parameterName, ExclusionTypeParameterName, StringComparison.OrdinalIgnoreCase))
			{
				// Example: " 1, 3 " trims to "1, 3", splits into "1" and " 3" and parses to [1,
				// 3]. int.Parse tolerates the space but throws on an entry such as "x", which
				// aborts the whole migration.
				var exclusionTypesToShow = (parameterValue.Value?.Trim() ?? string.Empty)
					.Split(',', StringSplitOptions.RemoveEmptyEntries)
					.Select(int.Parse)
					.ToImmutableArray();

				// This returns from the whole method, so any later parameters are not examined
				// either.
				if (exclusionTypesToShow.IsEmpty ||
					(exclusionTypesToShow.Length == 1 && exclusionTypesToShow[0] == -1))
				{
					// show all hidden objects
					return Task.CompletedTask;
				}

				foreach (var tableInfo in layoutInfo.Tables)
				{
					if (_exclusionTypeMapping.TryGetValue(tableInfo.Id, out int exclusionType))
					{
						// With [1, 3], the object-level and file-system tables become visible and
						// the disk and default tables are hidden.
						bool isVisible = exclusionTypesToShow.Contains(exclusionType);
						tableInfo.Hidden = !isVisible;
					}
				}
			}
		}

		return Task.CompletedTask;
	}
}
