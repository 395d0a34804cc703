/*
 * Base for configuration classes whose properties are backed by an IProperties store. Derived
 * accessors call Get and Set, and CallerMemberName supplies the property's own name as the store
 * key. Missing, null or unconvertible values fall back to a default, and a null store makes Get
 * return the default and Set do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Serilog;
using MelneRio.Collector;

using static Cyleno.StructuredLogging.LogProvider;

namespace Collector.ExtPlatform.ComModels;

public abstract class CollectorConfigBase(IProperties properties)
{
    private static ILogger Log { get; } = GetLogger();
    private static readonly Regex RegexSqlStringMask = new("(?<=password=)[^\\s;]+", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    private readonly IProperties _properties = properties;

    /// <summary>
    /// Wraps a plain default in a lambda so both overloads share one path.
    /// </summary>
    protected TValue Get<TValue>(TValue defaultValue, [CallerMemberName] string propertyName = null) => Get(() => defaultValue, propertyName);
    /// <summary>
    /// The Func form lets a costly default be computed only when it is actually used.
    /// </summary>
    protected TValue Get<TValue>(Func<TValue> defaultValue, [CallerMemberName] string propertyName = null)
    {
        if (_properties == null)
            return defaultValue();

        object value = null;
        try
        {
            value = _properties[propertyName];
            if (value == null)
                return defaultValue();

            return (TValue) Convert.ChangeType(value, typeof(TValue));
        }
        catch (Exception e)
        {
            // Logging happens only when a value was read, so a failure in the store's indexer
            // itself returns the default without a log entry.
            if (value != null)
                Log.Error(e, $"Unable parse property '{propertyName}'({typeof(TValue).Name}) from '{value}'");
        }

        return defaultValue();
    }

    protected void Set(object value, [CallerMemberName] string propertyName = null)
    {
        if (_properties == null)
            return;

        _properties[propertyName] = value;
    }

    public override string ToString()
    {
        PropertyInfo[]                 instanceProperties = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
        Dictionary<string, object>     restProperties     = GetProperties(_properties);
        if (instanceProperties.Length == 0)
            return string.Empty;

        int longestName = instanceProperties.Max(p => string.IsNullOrEmpty(p.Name) ? 0 : p.Name.Length);
        StringBuilder str = new();
        foreach (var p in instanceProperties)
        {
            if (string.IsNullOrEmpty(p.Name)) continue;
            
            if (str.Length > 0) str.AppendLine();
            // The value comes from the property getter, normally through Get. For
            // ConnectionString, the lookbehind keeps a password= prefix in any case and replaces
            // the text up to the next whitespace or semicolon with as many asterisks, so
            // Password=abc; becomes Password=***;.
            string value = p.GetValue(this)?.ToString() ?? "null";

            // mask password
            if (string.Equals(p.Name, "ConnectionString", StringComparison.Ordinal))
                value = RegexSqlStringMask.Replace(value, me => new string('*', me.Value.Length));
                
            str.Append('\t').Append(p.Name.PadLeft(longestName, ' ')).Append(": ").Append(value.PadRight(20));
            // The store lookup ignores case, so a property counts as set if the store holds its
            // name in any casing.
            if (!restProperties.ContainsKey(p.Name))
                str.Append("\t(default value)");
        }

        return str.ToString();
    }

    private static Dictionary<string, object> GetProperties(IProperties properties)
    {
        Dictionary<string, object> restProperties = new (StringComparer.OrdinalIgnoreCase);
        if (properties == null)
            return restProperties;

        // The enumerator is disposed when it implements IDisposable, as foreach would do. Entries
        // that are not IProperty, are unnamed, or are unreadable are skipped.
        var propEnumerator = properties.GetEnumerator();
        try
        {
            while (propEnumerator.MoveNext())
            {
                IProperty pr = propEnumerator.Current as IProperty;
                if (!string.IsNullOrEmpty(pr?.Name) && pr.CanRead)
                    restProperties[pr.Name] = pr.Value;
            }
        }
        finally
        {
            (propEnumerator as IDisposable)?.Dispose();
        }

        return restProperties;
    }
}
