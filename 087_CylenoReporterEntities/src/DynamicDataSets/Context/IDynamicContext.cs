/*
 * Contract that exposes a Guid identifying a dynamic context instance.
 */
namespace Cyleno.Reporter.Entities.DynamicDataSets.Context
{
    using System;

    public interface IDynamicContext
    {
        Guid DynamicContextId { get; }
    }
}
