/*
 * Wraps backup banner data and turns its three server lists into banner flags, server sequences
 * and stripe texts for users. The lists are outdated data collection, incompatible versions and
 * unlicensed workloads. Each stripe text method returns an empty string when its list is empty, so
 * callers can test the text itself. MergeSettings joins banners from several sources into one and
 * removes duplicate servers by key within each list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.Shared.Infos.Banners;

public class BackupBannerSettingsInfo
{
    /// <summary>
    /// Builds a new instance with three empty lists each time it is read, so no two callers get the
    /// same Empty object.
    /// </summary>
    public static BackupBannerSettingsInfo Empty => new(new BackupBannersDataDto(
        Array.Empty<BackupServerDto>(),
        Array.Empty<BackupServerDto>(),
        Array.Empty<BackupServerDto>()));

    private readonly BackupBannersDataDto backupBannersData;

    public BackupBannerSettingsInfo(BackupBannersDataDto backupBannersData)
    {
        this.backupBannersData = backupBannersData;
    }

    public bool IsEmpty() => backupBannersData.Empty;

    /// <summary>
    /// Each flag is true once its list holds at least one server; one outdated server is enough to
    /// make HasOutDateData true.
    /// </summary>
    public bool HasOutDateData => backupBannersData.DataCollection.Count > 0;
    public bool HasIncompatibleVersion => backupBannersData.BackupVersions.Count > 0;
    public bool HasIncompatibleLicense => backupBannersData.BackupLicenses.Count > 0;

    public IEnumerable<BackupServerDto> GetOutDateDataBackupServers()
    {
        return backupBannersData.DataCollection;
    }

    public IEnumerable<BackupServerDto> GetIncompatibleVersionServers()
    {
        return backupBannersData.BackupVersions;
    }

    public IEnumerable<BackupServerDto> GetIncompatibleLicenseServers()
    {
        return backupBannersData.BackupLicenses;
    }

    /// <summary>
    /// Splits the outdated servers into backup server names and managed server names, keeping the
    /// list order, and then builds the text with MakeBannerText.
    /// </summary>
    public string GetOutdatedDataStripeText()
    {
        var serverGroups = backupBannersData.DataCollection;

        if (serverGroups.Any())
        {
            var backupServers = new List<string>(serverGroups.Count());
            var managedServers = new List<string>();

            foreach (var server in serverGroups)
            {
                switch (server.Type)
                {
                    case EntityType.ManagedServer:
                        managedServers.Add(server.Name);
                        break;
                    case EntityType.BackupServer:
                        backupServers.Add(server.Name);
                        break;
                    default:
                        // Any type other than the two handled here aborts the whole text with
                        // ArgumentOutOfRangeException, even when the other servers are valid.
                        throw new ArgumentOutOfRangeException(nameof(server.Type), server.Type, "Unsupported server type.");
                }
            }

            return MakeBannerText(backupServers, managedServers);
        }

        return string.Empty;
    }

    public string GetIncompatibleVersionStripeText()
    {
        // The {0} placeholder receives the server names joined with commas; for servers A and B
        // the text ends with "servers: A, B.".
        var caption = "The report missed data from the outdated backup servers." +
                      "To get complete data in this report, upgrade the following Cyleno Backup & Replication servers: {0}.";

        var backupVersions = backupBannersData.BackupVersions;

        if (backupVersions.Any())
        {
            var backupServerNames = string.Join(", ", backupVersions.Select(v => v.Name));
            return string.Format(caption, backupServerNames);
        }

        return string.Empty;
    }

    public string GetIncompatibleLicenseStripeText()
    {
        // The {0} placeholder takes the names of the servers with unlicensed workloads, joined
        // with commas.
        var caption = "The report contains data from the backup servers with unlicensed workloads:" +
                      " {0}." +
                      "You must update the existing license or decrease the number of managed objects.";

        var backupLicenses = backupBannersData.BackupLicenses;

        if (backupLicenses.Any())
        {
            var backupServerNames = string.Join(", ", backupLicenses.Select(v => v.Name));
            return string.Format(caption, backupServerNames);
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns Empty for an empty list, and for a one-element list returns that element itself
    /// rather than a copy. Otherwise each of the three lists from every banner is gathered into a
    /// dictionary keyed by server Key, ignoring case. The first server seen with a given key wins:
    /// key "Srv1" from the first banner and "SRV1" from the second leave only the first.
    /// </summary>
    public static BackupBannerSettingsInfo MergeSettings(List<BackupBannerSettingsInfo> otherBanners)
    {
        if (otherBanners.Count == 0)
        {
            return Empty;
        }

        if (otherBanners.Count == 1)
        {
            return otherBanners.First();
        }

        var mergedBackupLicense = new Dictionary<string, BackupServerDto>(StringComparer.InvariantCultureIgnoreCase);
        var mergedBackupVersions = new Dictionary<string, BackupServerDto>(StringComparer.InvariantCultureIgnoreCase);
        var mergedDataCollection = new Dictionary<string, BackupServerDto>(StringComparer.InvariantCultureIgnoreCase);

        foreach (var otherBanner in otherBanners)
        {
            otherBanner.GetIncompatibleLicenseServers().ForEach(s => AddIfNotExists(mergedBackupLicense, s));
            otherBanner.GetIncompatibleVersionServers().ForEach(s => AddIfNotExists(mergedBackupVersions, s));
            otherBanner.GetOutDateDataBackupServers().ForEach(s => AddIfNotExists(mergedDataCollection, s));
        }

        return new BackupBannerSettingsInfo(new BackupBannersDataDto(
            mergedBackupVersions.Values,
            mergedBackupLicense.Values,
            mergedDataCollection.Values
        ));
    }

    /// <summary>
    /// Chooses one of four texts based on which joined name lists are not blank; the managed server
    /// names arrive as enterpriseManagers. With backup servers B1 and B2 and managed server M1, the
    /// text reads "...backup servers: B1, B2 and Enterprise Manager servers: M1.", then a newline
    /// and the hint to review alarms.
    /// </summary>
    private static string MakeBannerText(IEnumerable<string> backupServers, IEnumerable<string> enterpriseManagers)
    {
        var backupServerString = string.Join(", ", backupServers);
        var enterpriseManagerString = string.Join(", ", enterpriseManagers);

        if (!string.IsNullOrWhiteSpace(backupServerString))
        {
            if (!string.IsNullOrWhiteSpace(enterpriseManagerString))
            {
                return $"The report data might be outdated for the following backup servers: " +
                    $"{backupServerString} and " +
                    $"Enterprise Manager servers: {enterpriseManagerString}.\n" +
                    $"Review the triggered alarms to narrow down the issue.";
            }

            return $"The report data might be outdated for the following backup servers: " +
                $"{backupServerString}.\n" +
                $"Review the triggered alarms to narrow down the issue.";
        }

        if (!string.IsNullOrWhiteSpace(enterpriseManagerString))
        {
            return $"The report data might be outdated for the following Enterprise Manager servers: " +
                $"{enterpriseManagerString}.\n" +
                $"Review the triggered alarms to narrow down the issue.";
        }

        // Reached when both joined strings are blank, for example when every server name is empty
        // or whitespace.
        return "The report data might be outdated.\n" +
            "Review the triggered alarms to narrow down the issue.";
    }

    /// <summary>
    /// Keeps the first server for each key and ignores later duplicates under the dictionary's
    /// comparer; Add on its own would throw for them.
    /// </summary>
    private static void AddIfNotExists(IDictionary<string, BackupServerDto> mergedServers, BackupServerDto server)
    {
        if (!mergedServers.ContainsKey(server.Key))
        {
            mergedServers.Add(server.Key, server);
        }
    }
}
