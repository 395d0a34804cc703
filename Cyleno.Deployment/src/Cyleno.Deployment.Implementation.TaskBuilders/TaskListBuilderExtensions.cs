using System;
using System.Linq;
using Cyleno.Deployment.Implementation.Common;
using Cyleno.Deployment.Implementation.Dto;

namespace Cyleno.Deployment.Implementation.TaskBuilders;

/// <summary>
/// The steps every task list builder offers. Each returns the builder it was called on, so steps chain; the
/// nested ones (Scope, IfTrue, ForEachValue, Switch, Action) return a builder whose Build... returns it.
/// </summary>
public static class TaskListBuilderExtensions
{
    public static ScopeListBuilder<T> Scope<T>(this T builder) where T : TaskListBuilderBase
        => new(builder);

    public static IfListBuilder<T> IfTrue<T>(this T builder, string conditionKey) where T : TaskListBuilderBase
        => new(builder, conditionKey, true);

    public static IfListBuilder<T> IfFalse<T>(this T builder, string conditionKey) where T : TaskListBuilderBase
        => new(builder, conditionKey, false);

    public static ForEachListBuilder<T> ForEachValue<T>(this T builder, string listKey, string currentKey) where T : TaskListBuilderBase
        => new(builder, listKey, currentKey);

    public static SwitchListBuilder<T> Switch<T>(this T builder, string valueKey) where T : TaskListBuilderBase
        => new(builder, valueKey);

    public static ActionBuilder<T> Action<T>(this T builder, Guid actionTaskType) where T : TaskListBuilderBase
        => new(builder, actionTaskType);

    /// <summary>
    /// Writes message to the activity's log, its {0}, {1}... replaced by the store values under keys.
    /// </summary>
    public static T Log<T>(this T builder, string message, params string[] keys) where T : TaskListBuilderBase
        => builder.Log(message, null, keys);

    public static T Log<T>(this T builder, string message, GuidHolder? guidHolder, params string[] keys) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.Log, guidHolder, null, new[] { message }.Concat(keys ?? Array.Empty<string>()).ToArray());

    /// <summary>
    /// Reports the event stored under eventKey with the text stored under messageKey (or messageKey itself).
    /// </summary>
    public static T LogEvent<T>(this T builder, string eventKey, string messageKey, GuidHolder? guidHolder = null) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.LogEvent, guidHolder, null, eventKey, messageKey);

    /// <summary>
    /// Reports the last error, after the text stored under errorKey.
    /// </summary>
    public static T LogError<T>(this T builder, string errorKey) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.LogError, null, null, null, errorKey);

    public static T LogError<T>(this T builder, string eventKey, string errorKey) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.LogError, null, null, eventKey, errorKey);

    public static T LogProgress<T>(this T builder, string progressKey) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.LogProgress, null, null, progressKey);

    /// <summary>
    /// Stores under resultKey the template stored under templateKey, filled with the values under paramKeys.
    /// </summary>
    public static T FormatString<T>(this T builder, string templateKey, string resultKey, string[] paramKeys) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.FormatString, null, resultKey, new[] { templateKey }.Concat(paramKeys).ToArray());

    public static T CopyStoreValue<T>(this T builder, string sourceKey, string targetKey) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.CopyStoreValue, null, targetKey, sourceKey);

    /// <summary>
    /// Fails with the text stored under errorKey.
    /// </summary>
    public static T Throw<T>(this T builder, string errorKey) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.Throw, null, null, errorKey);

    /// <summary>
    /// Fails again with the error that brought the activity into the current error list.
    /// </summary>
    public static T ThrowLastException<T>(this T builder) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.ThrowLastException, null, null);

    /// <summary>
    /// Waits the number of seconds stored under intervalKey.
    /// </summary>
    public static T Wait<T>(this T builder, string intervalKey, GuidHolder? guidHolder = null) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.Wait, guidHolder, null, intervalKey);

    public static T DeleteFile<T>(this T builder, string pathToFileKey, GuidHolder? guidHolder = null) where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.DeleteFile, guidHolder, null, pathToFileKey);

    /// <summary>
    /// Stores under resultKey whether the file's signature chains to one of the trusted certificates.
    /// </summary>
    public static T CheckFileSignature<T>(this T builder, string trustedThumbprintsKey, string pathToFileKey, string revocationOfflineKey, string resultKey)
        where T : TaskListBuilderBase
        => Add(builder, TaskNames.Actions.CheckFileSignature, null, resultKey, trustedThumbprintsKey, pathToFileKey, revocationOfflineKey);

    /// <summary>
    /// Goes on at the item the holder names.
    /// </summary>
    public static T Jump<T>(this T builder, GuidHolder target) where T : TaskListBuilderBase
    {
        builder.Context.PointLater(builder.Context.Add(new JumpItemDto()), target);
        return builder;
    }

    /// <summary>
    /// Ends this run of the activity; the next run starts at the item the holder names.
    /// </summary>
    public static T ContinueLater<T>(this T builder, GuidHolder resumeAt) where T : TaskListBuilderBase
    {
        builder.Context.PointLater(builder.Context.Add(new ContinueLaterItemDto()), resumeAt);
        return builder;
    }

    /// <summary>
    /// Ends the activity as completed.
    /// </summary>
    public static T Finish<T>(this T builder) where T : TaskListBuilderBase
    {
        builder.Context.Add(new FinishItemDto());
        return builder;
    }

    private static T Add<T>(T builder, Guid actionType, GuidHolder? guidHolder, string resultKey, params string[] parameterKeys)
        where T : TaskListBuilderBase
    {
        builder.Context.Add(new ActionItemDto
        {
            ActionTaskType = actionType,
            ParameterKeys = parameterKeys.ToList(),
            ResultKey = resultKey
        }, guidHolder);
        return builder;
    }
}
