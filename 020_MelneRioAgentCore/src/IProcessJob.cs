/*
 * Disposable job that runs a satellite process from SatelliteFilesInfo with arguments, reports
 * console output and self exit, and stops it.
 */
using MelneRio.Agent.Configuration.PackageManagement.Models;
using System;

namespace MelneRio.Agent.Core;

public interface IProcessJob : IDisposable
{
    event Action<IProcessJob> OnProcessSelfExit;
    event Action<(bool IsError, string Message)> OnProcessConsoleOut;

    bool HasExited { get; }
    int? ExitCode { get; }

    void RunProcess(SatelliteFilesInfo serviceInfo, string arguments);
    void StopProcessSafe();
}
