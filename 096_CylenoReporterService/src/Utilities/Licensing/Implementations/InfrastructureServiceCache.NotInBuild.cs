using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces.Cache;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Implementations
{
    /// <summary>
    /// IInfrastructureServiceCache in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class InfrastructureServiceCache : IInfrastructureServiceCache
    {
        public event OnInfrastructureChanged OnInfrastructureChanged { add => throw new NotSupportedException("not part of this build"); remove => throw new NotSupportedException("not part of this build"); }
        public Task<InfrastructureType[]> GetInfrastructureTypesAsync(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<InfrastructureType[]> GetInfrastructureTypesForVbrAsync(long? vbrEntityId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<byte[]> GetObjectTypesAsync(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public void InvalidateCache() => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
