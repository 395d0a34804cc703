/*
 * Records field-level differences into an AuditChangesCollection for the audit entries that
 * EmailService writes about server and settings changes. AddIfChanged compares two values and
 * stores the old and new values, optionally converted or masked. CompareEmailServers walks the
 * fields of two server records through it. ContainsAnyChange tells whether given property names
 * were recorded, which EmailService uses to decide whether a server must be re-verified.
 */
using GrpcEmailServiceProto;

using System;

using MelneRio.Enums;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit.Collections;

namespace Cyleno.Reporter.Email.Utilities;

public static class EmailAuditExtensions
{
    /// <summary>
    /// The short overloads all forward to the full form with no converter, no masking, or both.
    /// </summary>
    public static void AddIfChanged<T>(this AuditChangesCollection changeCollection, string propName, T curValue, T newValue)
    {
        AddIfChanged(changeCollection, propName, curValue, newValue, null, false);
    }

    public static void AddIfChanged<T>(this AuditChangesCollection changeCollection, string propName, T curValue, T newValue, Func<object, string> converter)
    {
        AddIfChanged(changeCollection, propName, curValue, newValue, converter, false);
    }

    public static void AddIfChanged<T>(this AuditChangesCollection changeCollection, string propName, T curValue, T newValue, bool mask)
    {
        AddIfChanged(changeCollection, propName, curValue, newValue, null, mask);
    }

    /// <summary>
    /// Values are compared with EqualsInv. When a converter is given, both the old and the new
    /// value are converted before storing, and the mask flag is passed through unchanged.
    /// </summary>
    public static void AddIfChanged<T>(this AuditChangesCollection changeCollection, string propName, T curValue, T newValue, Func<object, string> converter, bool mask)
    {
        if (!curValue.EqualsInv(newValue))
        {
            changeCollection.AddPropertyValueChange(propName, converter == null ? (object)curValue : converter(curValue), converter == null ? (object)newValue : converter(newValue), mask);
        }
    }

    /// <summary>
    /// A null collection or a null old server records nothing, and a null new server throws.
    /// SendFrom and TimeoutMs are always compared; type-specific fields are compared only when both
    /// servers have the same type.
    /// </summary>
    public static void CompareEmailServers(this AuditChangesCollection changeCollection, DbEmailSettingsServer oldServer, DbEmailSettingsServer newServer)
    {
        if (changeCollection == null)
        {
            return;
        }

        if (newServer == null)
        {
            throw new ArgumentNullException(nameof(newServer));
        }

        if (oldServer == null)
        {
            return;
        }

        changeCollection.AddIfChanged("SendFrom", oldServer.SendFrom, newServer.SendFrom);
        // Shown in whole seconds by integer division; for example, 30500 ms is recorded as "30".
        changeCollection.AddIfChanged("TimeoutMs", oldServer.TimeoutMs, newServer.TimeoutMs, o => (((int?)o) / 1000)?.ToString());
        if (oldServer.ServerType != newServer.ServerType)
        {
            return;
        }

        switch (oldServer.ServerType)
        {
            case EmailServerKind.Smtp:
                changeCollection.AddIfChanged("Host", oldServer.Smtp.Host, newServer.Smtp.Host);
                changeCollection.AddIfChanged("Port", oldServer.Smtp.Port, newServer.Smtp.Port);
                changeCollection.AddIfChanged("UseAuthentication", oldServer.Smtp.UseAuthentication, newServer.Smtp.UseAuthentication);
                changeCollection.AddIfChanged("UseSsl", oldServer.Smtp.UseSsl, newServer.Smtp.UseSsl);
                changeCollection.AddIfChanged("Username", oldServer.Smtp.Username, newServer.Smtp.Username);
                // Passwords, client secrets and refresh tokens are recorded with masking on.
                changeCollection.AddIfChanged("Password", oldServer.Smtp.Password, newServer.Smtp.Password, true);
                break;
            case EmailServerKind.GoogleOauth:
            case EmailServerKind.AzureOauth:
                changeCollection.AddIfChanged("ClientId", oldServer.OAuth.ClientId, newServer.OAuth.ClientId);
                changeCollection.AddIfChanged("ClientSecret", oldServer.OAuth.ClientSecret, newServer.OAuth.ClientSecret, true);
                changeCollection.AddIfChanged("RefreshToken", oldServer.OAuth.RefreshToken, newServer.OAuth.RefreshToken, true);
                // Azure servers compare TenantId and stop there; Google servers compare Port and
                // Host instead.
                if (oldServer.ServerType == EmailServerKind.AzureOauth)
                {
                    changeCollection.AddIfChanged("TenantId", oldServer.OAuth.TenantId, newServer.OAuth.TenantId);
                    break;
                }

                changeCollection.AddIfChanged("Port", oldServer.OAuth.Port, newServer.OAuth.Port, (o) => o?.ToString(), false);
                changeCollection.AddIfChanged("Host", oldServer.OAuth.Host, newServer.OAuth.Host);
                break;
        }
    }

    /// <summary>
    /// Returns true as soon as any non-empty name has an entry in the collection; a null collection
    /// gives false.
    /// </summary>
    public static bool ContainsAnyChange(this AuditChangesCollection changeCollection, params string[] props)
    {
        if (changeCollection == null)
        {
            return false;
        }

        foreach (string prop in props)
        {
            if (!prop.IsEmpty() && changeCollection[prop] != null)
            {
                return true;
            }
        }

        return false;
    }
}
