using System;

namespace Cyleno.Reporter.Service.Services.ResourceManagement.RestResourceService;

/// <summary>
/// The key of a resource that a REST request started and a later request collects.
/// </summary>
public sealed record RestResourceKey(Guid Key);
