/*
 * Creates accessors for the Windows personal ("My") certificate store, in either the local machine
 * or the current user location. Both factory methods throw InvalidOperationException on any other
 * operating system, so callers must check the platform first or use a file-based store there.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Versioning;
using Microsoft.Extensions.Logging;
using Cyleno.Backup.Certificates;

namespace MelneRio.Agent.Security.Certificates.Storage;

public static class CertificateStoreAccessorHelper
{
    public static ICertificateStoreAccessor CreateLocalMachineStoreAccessor(
        ILogger logger)
    {
        if (OperatingSystem.IsWindows())
        {
            return new WindowsCertificateStoreAccessor(
                StoreName.My.ToString(),
                StoreLocation.LocalMachine,
                logger);
        }

        // No message is attached; this is the only outcome when not running on Windows.
        throw new InvalidOperationException();
    }

    public static ICertificateStoreAccessor CreateCurrentUserStoreAccessor(
        ILogger logger)
    {
        if (OperatingSystem.IsWindows())
        {
            return new WindowsCertificateStoreAccessor(
                StoreName.My.ToString(), 
                StoreLocation.CurrentUser,
                logger);
        }

        throw new InvalidOperationException();
    }
}
