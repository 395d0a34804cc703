namespace Cyleno.Reporter.Entities
{
    using System;

    using Cyleno.Reporter.Shared.Enums;

    /// <summary>
    /// Marks a database context that runs at a given priority.
    /// </summary>
    public interface IPriorityContext
    {
        /// <summary>
        /// Identifies the context instance, distinct per context.
        /// </summary>
        Guid PriorityContextId { get; }

        /// <summary>
        /// Db Priority of the current context
        /// </summary>
        DbPriority Priority { get; }
    }
}
