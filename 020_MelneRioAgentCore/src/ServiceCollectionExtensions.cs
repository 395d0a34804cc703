/*
 * Registers the database-file permissions setter that matches the OS detected at registration
 * time.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Core.DatabaseFilePermissions;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Utils;

namespace MelneRio.Agent.Core;

public static class ServiceCollectionExtensions
{
    public static void AddDatabaseFilePermissionsSetter(this IServiceCollection s)
    {
        var osType = OsTypeResolver.GetOsType();
        switch (osType)
        {
            case OsTypeEnum.Windows:
                s.AddSingleton<IDatabaseFilePermissionsSetter, WindowsDatabaseFilePermissionsSetter>();
                break;
            case OsTypeEnum.Linux:
                s.AddSingleton<IDatabaseFilePermissionsSetter, LinuxDatabaseFilePermissionsSetter>();
                break;
            // Any OS type other than Windows or Linux throws InvalidOperationException while
            // services are being registered, before the container is built.
            default:
                throw new InvalidOperationException($"Unknown OS type {osType}");
        }
    }
}
