/*
 * Declares a disposable gRPC service with Start and Stop and its certificate thumbprint.
 */
using System;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IReporterGrpcService : IDisposable
{
    string GrpcCertThumbprint { get; }

    void Start();

    void Stop();
}
