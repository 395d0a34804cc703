/*
 * Base for named components that look up a database id for their name on first use and write log
 * entries prefixed with that name. ComponentId reuses an existing Component row with the same name
 * or inserts one. The Lazy field delays that lookup until ID is read. The Log helpers turn mixed
 * objects into indented lines and pass the built text to the inherited LogWriter.Log.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;

using Microsoft.EntityFrameworkCore;

using MelneRio.Collector.Common;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Flesh;

public abstract class Component<T> : LogWriter<Component<T>, ComponentEntity>, ILogOwner
    where T : Component<T>, IComponentProvision
{
    protected Lazy<int> ComponentId_;

    /// <summary>
    /// Returns the Id of the first Component row whose Name equals name; if there is none, it
    /// inserts a row and returns the Id assigned during SaveChanges.
    /// </summary>
    protected static int ComponentId(string name)
    {
        Func<ComponentEntity, bool> predicate =
            cmp => cmp.Name == name;

        Func<Context, int> f =
            ctx =>
            {
                var ret = ctx.Component.Add(new() { Name = name });
                ctx.SaveChanges();
                return ret.Entity.Id;
            };

        using (Context context = new(Collector.Instance.ConnectionString))
        {
            if (context.Component.Any(predicate))
            {
                return context.Component.First(predicate).Id;
            }

            return f(context);
        }
    }

    public Component()
        : base()
    {
        // Deferred so that the derived class's IComponentProvision.Name is read, and the database
        // touched, only when ID is first requested.
        ComponentId_
            = new(() => ComponentId((this as IComponentProvision).Name));
    }

    /// <summary>
    /// Builds the header Component:"Name", adds :action when given, then puts each line after a
    /// CRLF and LogIndent_. For example, action "Start" with lines {"a"} gives the header followed
    /// by "\r\n{indent}a". When arguments are given, the whole text goes through string.Format, so
    /// braces in lines act as placeholders.
    /// </summary>
    protected string CreateFileLogMessage(
        string[] lines,
        object[]? arguments = null,
        string? action = null)
    {
        var buff = new StringBuilder();
        buff.Append($"Component:\"{Name}\"");

        if(action != null)
        {
            buff.Append($":{action}");
        }

        foreach(var l in lines)
        {
            _ = buff.Append($"\r\n{Right.LogIndent_}{l}");
        }

        if(arguments == null)
        {
            return buff.ToString();
        }

        return string.Format(buff.ToString(), arguments);
    }

    private void Log(string action, ELogEntry type, params object[] lines)
    {
        string[] _Lines(object[] f)
        {
            return
                f
                .Select(
                    param =>
                    {
                        // Strings pass as they are, exceptions are expanded with the log indent on
                        // every line, and anything else uses ToString, with a null result mapped
                        // to an empty string.
                        return param is string message
                            ? message
                            : param is Exception exp
                                ? exp.Format(Right.LogIndent_)
                                : param.ToString() ?? "";
                    }
                )
                .ToArray();
        }

        base.Log(CreateFileLogMessage(_Lines(lines), action: action), type);
    }

    protected void LogInfo(string action, params object[] lines)
    {
        Log(action, ELogEntry.Info, lines);
    }

    protected void LogInfo(string action)
    {
        Log(action, ELogEntry.Info);
    }

    protected void LogWarn(string action, params object[] lines)
    {
        Log(action, ELogEntry.Warning, lines);
    }

    protected void LogWarn(string action)
    {
        Log(action, ELogEntry.Warning);
    }

    protected void LogError(string action, params object[] lines)
    {
        Log(action, ELogEntry.Error, lines);
    }

    protected void LogError(string action)
    {
        Log(action, ELogEntry.Error);
    }

    public int ID
    {
        get { return ComponentId_.Value; }
    }

    public string Name
    {
        get { return (this as IComponentProvision).Name; }
    }
}
