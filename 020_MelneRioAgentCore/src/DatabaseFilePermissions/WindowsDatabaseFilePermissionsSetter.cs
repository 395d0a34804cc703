/*
 * Replaces the access list of a given file with allow rules for a fixed pair of security
 * identifiers and cuts off permissions inherited from the parent folder. SetPermissions builds a
 * fresh FileSecurity, adds one rule for each identity that parses, then applies the whole
 * descriptor to the file in one call. Identities that fail to parse are logged and skipped. A
 * failure to apply the descriptor is logged and rethrown to the caller.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace MelneRio.Agent.Core.DatabaseFilePermissions;

/// <summary>
/// Windows implementation for database file permission setup
/// </summary>
public class WindowsDatabaseFilePermissionsSetter : IDatabaseFilePermissionsSetter
{
    private ILogger<WindowsDatabaseFilePermissionsSetter> _logger;

    public WindowsDatabaseFilePermissionsSetter(ILogger<WindowsDatabaseFilePermissionsSetter> logger)
    {
        _logger = logger;
    }

    public void SetPermissions(string filePath)
    {
        _logger.Information("Trying to set permissions to the database file " + filePath);

        string[] identities = ["S-1-5-32-544", "S-1-5-18"];
        var importedIdentities = new List<string>();

        var fileSecurity = new FileSecurity();
        // Protects the descriptor from inheritance and drops inherited rules, so after applying it
        // only the rules added below remain on the file.
        fileSecurity.SetAccessRuleProtection(isProtected: true, preserveInheritance: false);

        foreach (var identity in identities)
        {
            try
            {
                var resolvedSid = new SecurityIdentifier(identity);
                fileSecurity.AddAccessRule(new FileSystemAccessRule(resolvedSid,
                    FileSystemRights.ListDirectory | FileSystemRights.CreateFiles | FileSystemRights.AppendData |
                    FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes |
                    FileSystemRights.ExecuteFile | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes |
                    FileSystemRights.ReadPermissions, AccessControlType.Allow));

                // Only identities whose rule was actually added are recorded, and they are used
                // for the log messages.
                importedIdentities.Add(identity);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to parse identity " + identity);
            }
        }

        try
        {
            var fileInfo = new FileInfo(filePath);
            // If no identity parsed, this still applies a protected descriptor that has no allow
            // rules.
            fileInfo.SetAccessControl(fileSecurity);
            _logger.Information("Successfully set permissions to the database file " + filePath + " for the identities " +
                                string.Join(", ", importedIdentities));
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Failed to set permissions to the database file " + filePath + " for the identities " +
                              string.Join(", ", importedIdentities));
            throw;
        }
    }
}
