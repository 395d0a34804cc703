using System;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Interfaces;

namespace Cyleno.Reporter.ResourceManagement.Impl;

/// <summary>
/// The outcome of a collection, with an Exception attached when it failed.
/// </summary>
public readonly record struct CollectionResult(ResourceStatus Status, Exception? Exception = null) : IResourceCollectionResult;
