using System;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.Tasks;

namespace Cyleno.Deployment.Implementation.TaskBuilders;

/// <summary>
/// Base of the task list builders. All builders of one list write into one flat item list; a nested builder
/// (scope, condition, loop, switch) returns its parent when built.
/// </summary>
public abstract class TaskListBuilderBase
{
    internal TaskListBuilderBase(BuildContext context)
    {
        Context = context;
    }

    internal BuildContext Context { get; }
}

/// <summary>
/// The list being built: its items, the scopes open at the current point and the jumps still to be pointed.
/// </summary>
internal class BuildContext
{
    public List<ControlFlowItemDto> Items { get; } = new();

    public List<Guid> OpenScopes { get; } = new();

    private readonly List<(ControlFlowItemDto Item, GuidHolder Holder)> _targets = new();

    public T Add<T>(T item, GuidHolder? holder = null) where T : ControlFlowItemDto
    {
        if (holder != null)
        {
            if (holder.Guid.HasValue)
                item.Guid = holder.Guid.Value;
            else
                holder.Guid = item.Guid;
        }
        item.Scopes = OpenScopes.ToList();
        Items.Add(item);
        return item;
    }

    public void PointLater(ControlFlowItemDto item, GuidHolder holder) => _targets.Add((item, holder));

    public TaskList Build()
    {
        if (OpenScopes.Count > 0)
            throw new InvalidOperationException("A scope of the task list was not built.");
        foreach (var (item, holder) in _targets)
        {
            var target = holder.Guid ?? throw new InvalidOperationException("A jump of the task list goes to an item that was never added.");
            switch (item)
            {
                case JumpItemDto jump:
                    jump.Target = target;
                    break;
                case ContinueLaterItemDto continueLater:
                    continueLater.Target = target;
                    break;
            }
        }
        return new TaskList { Items = Items.ToList() };
    }
}

/// <summary>
/// The root builder of a task list.
/// </summary>
public class TaskListBuilder : TaskListBuilderBase
{
    public TaskListBuilder() : base(new BuildContext())
    {
    }

    public TaskList BuildList() => Context.Build();
}

/// <summary>
/// A scope: a failure of an item in its body goes on at its error list (ErrorList); the error list's items run
/// in the enclosing scope, so an error they throw goes on outward. A scope without an error list passes its
/// failures on.
/// </summary>
public class ScopeListBuilder<TParent> : TaskListBuilderBase where TParent : TaskListBuilderBase
{
    private readonly TParent _parent;
    private readonly ScopeItemDto _scope;
    private readonly GuidHolder _end = new();
    private bool _inErrorList;

    internal ScopeListBuilder(TParent parent) : base(parent.Context)
    {
        _parent = parent;
        _scope = Context.Add(new ScopeItemDto());
        Context.OpenScopes.Add(_scope.Guid);
    }

    public ScopeListBuilder<TParent> ErrorList()
    {
        if (_inErrorList)
            throw new InvalidOperationException("The scope already has an error list.");
        var toEnd = Context.Add(new JumpItemDto());
        Context.PointLater(toEnd, _end);
        Context.OpenScopes.Remove(_scope.Guid);
        _scope.ErrorList = Context.Add(new LabelItemDto()).Guid;
        _inErrorList = true;
        return this;
    }

    public TParent BuildScope()
    {
        if (!_inErrorList)
        {
            ErrorList();
            Context.Add(new ActionItemDto { ActionTaskType = Common.TaskNames.Actions.ThrowLastException });
        }
        _scope.End = Context.Add(new LabelItemDto(), _end).Guid;
        return _parent;
    }
}

/// <summary>
/// Items that run only when the store's bool under the condition key has the given value.
/// </summary>
public class IfListBuilder<TParent> : TaskListBuilderBase where TParent : TaskListBuilderBase
{
    private readonly TParent _parent;
    private readonly GuidHolder _end = new();

    internal IfListBuilder(TParent parent, string conditionKey, bool runIf) : base(parent.Context)
    {
        _parent = parent;
        var skip = Context.Add(new JumpItemDto { ConditionKey = conditionKey, JumpIf = !runIf });
        Context.PointLater(skip, _end);
    }

    public TParent BuildIf()
    {
        Context.Add(new LabelItemDto(), _end);
        return _parent;
    }
}

/// <summary>
/// Items that run once for every value of a store list (written by StoreValueListWriter), with the value under
/// the current key.
/// </summary>
public class ForEachListBuilder<TParent> : TaskListBuilderBase where TParent : TaskListBuilderBase
{
    private readonly TParent _parent;
    private readonly ForEachItemDto _head;
    private readonly GuidHolder _end = new();

    internal ForEachListBuilder(TParent parent, string listKey, string currentKey) : base(parent.Context)
    {
        _parent = parent;
        _head = Context.Add(new ForEachItemDto { ListKey = listKey, CurrentKey = currentKey });
        _head.IndexKey = "ForEach/" + _head.Guid;
    }

    public TParent BuildForEach()
    {
        Context.Add(new JumpItemDto { Target = _head.Guid });
        _head.End = Context.Add(new LabelItemDto(), _end).Guid;
        return _parent;
    }
}

/// <summary>
/// Cases over the store value under a key: Case(valueKey) starts the items run when the value equals the one
/// under valueKey, Default() those run when no case matches.
/// </summary>
public class SwitchListBuilder<TParent> : TaskListBuilderBase where TParent : TaskListBuilderBase
{
    private readonly TParent _parent;
    private readonly SwitchItemDto _switch;
    private readonly GuidHolder _end = new();
    private bool _caseOpen;
    private bool _hasDefault;

    internal SwitchListBuilder(TParent parent, string valueKey) : base(parent.Context)
    {
        _parent = parent;
        _switch = Context.Add(new SwitchItemDto { ValueKey = valueKey });
    }

    public SwitchListBuilder<TParent> Case(string valueKey)
    {
        _switch.Cases.Add(new SwitchCaseDto { ValueKey = valueKey, Target = StartCase() });
        return this;
    }

    public SwitchListBuilder<TParent> Default()
    {
        _switch.Default = StartCase();
        _hasDefault = true;
        return this;
    }

    public TParent BuildSwitch()
    {
        var end = Context.Add(new LabelItemDto(), _end);
        if (!_hasDefault)
            _switch.Default = end.Guid;
        return _parent;
    }

    private Guid StartCase()
    {
        if (_caseOpen)
            Context.PointLater(Context.Add(new JumpItemDto()), _end);
        _caseOpen = true;
        return Context.Add(new LabelItemDto()).Guid;
    }
}

/// <summary>
/// One action (a task run by a task factory): its parameter keys, result key and transport.
/// </summary>
public class ActionBuilder<TParent> where TParent : TaskListBuilderBase
{
    private readonly TParent _parent;
    private readonly ActionItemDto _action;

    internal ActionBuilder(TParent parent, Guid actionTaskType)
    {
        _parent = parent;
        _action = new ActionItemDto { ActionTaskType = actionTaskType };
    }

    public ActionBuilder<TParent> ParamKeys(params string[] keys)
    {
        _action.ParameterKeys = keys.ToList();
        return this;
    }

    public ActionBuilder<TParent> ResultKey(string key)
    {
        _action.ResultKey = key;
        return this;
    }

    public ActionBuilder<TParent> ExecutionTransport(Guid transportType)
    {
        _action.ExecutionTransport = transportType;
        return this;
    }

    public TParent BuildAction(GuidHolder? guidHolder = null)
    {
        _parent.Context.Add(_action, guidHolder);
        return _parent;
    }
}
