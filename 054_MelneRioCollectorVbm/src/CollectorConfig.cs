/*
 * Keeps collector settings in an IProperties bag, keyed by the name of the property that reads or
 * writes them. A typed getter converts each stored value and falls back to a default when the
 * value is missing or cannot be converted. CollectorConfig adds the database connection string,
 * the network security policy and the retention period. It also builds the connection string from
 * separate SQL Server connection parts.
 */
using Serilog;
using System;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Microsoft.Data.SqlClient;
using MelneRio.Collector.Interfaces;
using MelneRio.NetSec;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

public class CollectorConfig : CollectorConfigBase
{
    public CollectorConfig(IProperties properties, ILogger log)
        : base(properties, log)
    {
    }

    public string? DbConnectionString
    {
        get => Get<string?>(string.Empty);
        set => Set(value);
    }

    public INetSecPolicy NetSecPolicy
    {
        // The factory runs only when no usable value is stored, and the new policy is then written
        // into the bag.
        get => Get(() => new NetSecPolicy());
        set => Set(value);
    }

    public int RetentionPeriodDays
    {
        get => Get(0);
        set => Set(value);
    }

    public void SetDbConnection(string host, string instance, string db, bool sqlAuth, string user,
        string password, bool multiSubnetFailover, int encryptionMode, bool trustServerCertificate)
    {
        // With an instance name the data source becomes host\instance: host "sql01" with instance
        // "INST1" gives "sql01\INST1", and an empty instance uses the host alone. Integrated
        // security is on exactly when SQL authentication is off.
        var builder = new SqlConnectionStringBuilder
        {
            DataSource = string.IsNullOrEmpty(instance) ? host : host + "\\" + instance,
            InitialCatalog = db,
            IntegratedSecurity = !sqlAuth,
            MultipleActiveResultSets = true,
            MultiSubnetFailover = multiSubnetFailover,
            TrustServerCertificate = trustServerCertificate
        };

        // Any encryptionMode other than 0, 1 or 2 leaves Encrypt at the builder's default.
        switch (encryptionMode)
        {
            case 0:
                builder.Encrypt = SqlConnectionEncryptOption.Optional;
                break;
            case 1:
                builder.Encrypt = SqlConnectionEncryptOption.Mandatory;
                break;
            case 2:
                builder.Encrypt = SqlConnectionEncryptOption.Strict;
                break;

        }

        // User name and password go into the string only with SQL authentication.
        if (sqlAuth)
        {
            builder.UserID = user;
            builder.Password = password;
        }

        DbConnectionString = builder.ConnectionString;
    }
}

public abstract class CollectorConfigBase
{
    private readonly IProperties _properties;

    private ILogger Log { get; }

    protected CollectorConfigBase(IProperties properties, ILogger log)
    {
        // A null bag fails at construction rather than on the first property access.
        _properties = properties ?? throw new ArgumentNullException(nameof(properties));
        Log = log.ForSourceContext(nameof(CollectorConfigBase));
    }

    /// <summary>
    /// The key comes from the caller, so the RetentionPeriodDays getter reads the key
    /// "RetentionPeriodDays".
    /// </summary>
    protected TValue? Get<TValue>(TValue defaultValue, [CallerMemberName] string? propertyName = null)
    {
        return Get(() => defaultValue, propertyName);
    }

    protected TValue? Get<TValue>(Func<TValue> defaultValueFn, [CallerMemberName] string? propertyName = null)
    {
        var value = _properties[propertyName];

        try
        {
            // A null value, or a value that Convert.ChangeType cannot convert, falls through to
            // the default; conversion failures are logged, not thrown.
            // A value of the type asked for (an object such as the certificate policy) is returned as it is.
            if (value is TValue typed)
                return typed;
            // Reading an int: a stored "30" converts to 30, while "abc" throws FormatException,
            // which is logged, and the default 0 is returned.
            if (value != null)
                return (TValue)Convert.ChangeType(value, typeof(TValue));
        }
        catch (Exception ex)
        {
            Log.Error(ex, $"Unable parse property '{propertyName}'({typeof(TValue).Name}) from '{value}'");
        }

        // The default is stored back, overwriting an unconvertible value, so the next read finds
        // it stored. A null default leaves the bag unchanged.
        var defValue = defaultValueFn();
        if (defValue != null)
            _properties[propertyName] = defValue;
        return defValue;
    }

    protected void Set(object? value, [CallerMemberName] string? propertyName = null)
    {
        _properties[propertyName] = value;
    }
}
