/*
 * Supplies one shared network security policy, built from CommonSettings when the class is first
 * used, and can extend it with trusted certificate thumbprints read from the database.
 * GetDefaultNetSecPolicy and ConfigureNetSecPolicy return the same instance, so thumbprints added
 * by ConfigureNetSecPolicy are also seen by every caller of the default policy. Each
 * ConfigureNetSecPolicy call queries the table again and adds every row again.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using DBReporter.DataAdapters;
using Microsoft.Data.SqlClient;
using MelneRio.NetSec;
using SelvoVio;
using Convert = System.Convert;

namespace VISoap.DataProvider;

public class NetSecPolicyProvider
{
    /// <summary>
    /// Stored numeric settings are cast straight to the SslProtocols and X509RevocationMode enums,
    /// and the cast does not check them.
    /// </summary>
    private static readonly INetSecPolicy NetSecPolicy = new NetSecPolicy
    {
        UseSystemWebProxy = CommonSettings.UseSystemWebProxy,
        SslProtocols = (SslProtocols)CommonSettings.SslProtocols,
        IgnoreSslErrors = CommonSettings.IgnoreSslErrors,
        IgnoreCylenoSslErrors = CommonSettings.IgnoreCylenoSslErrors,
        SslRevocationMode = (X509RevocationMode)CommonSettings.SslRevocationMode,
        CylenoSslRevocationMode = (X509RevocationMode)CommonSettings.CylenoSslRevocationMode
    };

    public static INetSecPolicy GetDefaultNetSecPolicy()
    {
        return NetSecPolicy;
    }

    public static INetSecPolicy ConfigureNetSecPolicy()
    {
        foreach (var (host, port, thumbprint) in GetTrustedSslCerts())
        {
            NetSecPolicy.AddTrustedSslThumbprint(host, port, thumbprint);
        }

        return NetSecPolicy;
    }

    /// <summary>
    /// Reads every row into a list before returning, so the database connection is already disposed
    /// when callers enumerate the result. An empty table yields an empty list.
    /// </summary>
    private static IEnumerable<(string HostName, int Port, byte[] Thumbprint)> GetTrustedSslCerts()
    {
        using var dbConnection = new SqlConnectionExt(DBPrivate.DBProvider.ConnectionString);
        var result = new List<(string HostName, int Port, byte[] Thumbprint)>();
        using (var command = new SqlCommand())
        {
            var connection = dbConnection.Connection;
            command.Connection = connection;
            command.CommandType = CommandType.Text;
            command.CommandText = "select hostname, port, thumbprint from [common].[TrustedSslCert]";
            command.CommandTimeout = DBPrivate.DBProvider.GetCommandTimeoutSeconds();
            using (var reader = QueryRepeater.ExecuteReader(command))
            {
                while (QueryRepeater.Read(reader))
                {
                    // Columns are read by position, so the order must match the select list: host
                    // name, port, then thumbprint.
                    var hostName = reader.GetString(0);
                    var port = reader.GetInt32(1);
                    // The thumbprint column holds Base64 text. A malformed value throws
                    // FormatException and ends the whole read, so no rows are returned.
                    var thumbprint = Convert.FromBase64String(reader.GetString(2));
                    result.Add((hostName, port, thumbprint));
                }
            }
        }

        return result;
    }
}
