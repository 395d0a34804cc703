/*
 * Splits management options into four groups, connection, enumeration, invocation and getting,
 * each held by its own lazily created object. A setter forces creation of its group's object
 * through Lazy.Value and forwards the value to it. A getter first checks IsValueCreated and
 * returns null for a group never set, so reading never creates anything. The IsXSpecified flags
 * therefore answer whether any setter of that group has run, which tells an untouched group apart
 * from one that has values.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core
{
  internal class Full
  {
    /// <summary>
    /// The default Lazy constructor is thread-safe on creation, so two threads setting connection
    /// options at once still share one Connection object.
    /// </summary>
    private readonly Lazy<Connection> _Connection = new Lazy<Connection>();

    private readonly Lazy<Enumeration> _Enumeration = new Lazy<Enumeration>();

    private readonly Lazy<Invocation> _Invocation = new Lazy<Invocation>();

    private readonly Lazy<Getting> _Getting = new Lazy<Getting>();

    /// <summary>
    /// Parameterless, as Lazy&lt;Full&gt; in Dispenser requires in order to build it.
    /// </summary>
    public Full() : base() { }

    /// <summary>
    /// IsValueCreated stays false until a setter reads _Connection.Value; the getters below never
    /// read Value while it is false.
    /// </summary>
    public bool IsConnectionSpecified => _Connection.IsValueCreated;

    /// <summary>
    /// The false branch's null converts to the property type, so an unset group yields null.
    /// Example: after SetLocale alone, ConnectionContext returns the Connection object's Context
    /// while EnumerationContext still returns null.
    /// </summary>
    public Dictionary<string, object> ConnectionContext => IsConnectionSpecified ? _Connection.Value.Context : null;

    public TimeSpan? ConnectionTimeout => IsConnectionSpecified ? _Connection.Value.Timeout : null;

    public string Locale => IsConnectionSpecified ? _Connection.Value.Locale : null;

    public string Authority => IsConnectionSpecified ? _Connection.Value.Authority : null;

    public bool? EnablePrivileges => IsConnectionSpecified ? _Connection.Value.EnablePrivileges : null;

    public ImpersonationLevel? ImpersonationLevel => IsConnectionSpecified ? _Connection.Value.ImpersonationLevel : null;

    public AuthenticationLevel? AuthenticationLevel => IsConnectionSpecified ? _Connection.Value.AuthenticationLevel : null;

    public bool IsEnumerationSpecified => _Enumeration.IsValueCreated;

    public Dictionary<string, object> EnumerationContext => IsEnumerationSpecified ? _Enumeration.Value.Context : null;

    public TimeSpan? EnumerationTimeout => IsEnumerationSpecified ? _Enumeration.Value.Timeout : null;

    public bool? ReturnImmediately => IsEnumerationSpecified ? _Enumeration.Value.ReturnImmediately : null;

    public int? BlockSize => IsEnumerationSpecified ? _Enumeration.Value.BlockSize : null;

    public bool? Rewindable => IsEnumerationSpecified ? _Enumeration.Value.Rewindable : null;

    public bool? UseAmendedQualifiers => IsEnumerationSpecified ? _Enumeration.Value.UseAmendedQualifiers : null;

    public bool? EnsureLocatable => IsEnumerationSpecified ? _Enumeration.Value.EnsureLocatable : null;

    public bool? PrototypeOnly => IsEnumerationSpecified ? _Enumeration.Value.PrototypeOnly : null;

    public bool? DirectRead => IsEnumerationSpecified ? _Enumeration.Value.DirectRead : null;

    public bool? EnumerateDeep => IsEnumerationSpecified ? _Enumeration.Value.EnumerateDeep : null;

    public bool IsInvocationSpecified => _Invocation.IsValueCreated;

    public Dictionary<string, object> InvocationContext => IsInvocationSpecified ? _Invocation.Value.Context : null;

    public TimeSpan? InvocationTimeout => IsInvocationSpecified ? _Invocation.Value.Timeout : null;

    public bool IsGettingSpecified => _Getting.IsValueCreated;

    public Dictionary<string, object> GettingContext => IsGettingSpecified ? _Getting.Value.Context : null;

    public TimeSpan? GettingTimeout => IsGettingSpecified ? _Getting.Value.Timeout : null;

    /// <summary>
    /// Context and timeout go to SetContext and SetTimeout of the base Operation type, the same
    /// pair that every group uses.
    /// </summary>
    public void SetConnectionContext(Dictionary<string, object> value)
    {
      _Connection.Value.SetContext(value);
    }

    public void SetConnectionTimeout(TimeSpan value)
    {
      _Connection.Value.SetTimeout(value);
    }

    public void SetLocale(string value)
    {
      _Connection.Value.SetLocale(value);
    }

    public void SetAuthority(string value)
    {
      _Connection.Value.SetAuthority(value);
    }

    public void SetEnablePrivileges(bool value)
    {
      _Connection.Value.SetEnablePrivileges(value);
    }

    public void SetImpersonationLevel(ImpersonationLevel value)
    {
      _Connection.Value.SetImpersonationLevel(value);
    }

    public void SetAuthenticationLevel(AuthenticationLevel value)
    {
      _Connection.Value.SetAuthenticationLevel(value);
    }

    /// <summary>
    /// All enumeration setters route to the single Enumeration instance, so values from separate
    /// calls accumulate on one object.
    /// </summary>
    public void SetEnumerationContext(Dictionary<string, object> value)
    {
      _Enumeration.Value.SetContext(value);
    }

    public void SetEnumerationTimeout(TimeSpan value)
    {
      _Enumeration.Value.SetTimeout(value);
    }

    public void SetReturnImmediately(bool value)
    {
      _Enumeration.Value.SetReturnImmediately(value);
    }

    public void SetBlockSize(int value)
    {
      _Enumeration.Value.SetBlockSize(value);
    }

    public void SetRewindable(bool value)
    {
      _Enumeration.Value.SetRewindable(value);
    }

    public void SetUseAmendedQualifiers(bool value)
    {
      _Enumeration.Value.SetUseAmendedQualifiers(value);
    }

    public void SetEnsureLocatable(bool value)
    {
      _Enumeration.Value.SetEnsureLocatable(value);
    }

    public void SetPrototypeOnly(bool value)
    {
      _Enumeration.Value.SetPrototypeOnly(value);
    }

    public void SetDirectRead(bool value)
    {
      _Enumeration.Value.SetDirectRead(value);
    }

    public void SetEnumerateDeep(bool value)
    {
      _Enumeration.Value.SetEnumerateDeep(value);
    }

    /// <summary>
    /// The invocation and getting groups carry only context and timeout, because Invocation and
    /// Getting add nothing to Operation.
    /// </summary>
    public void SetInvocationContext(Dictionary<string, object> value)
    {
      _Invocation.Value.SetContext(value);
    }

    public void SetInvocationTimeout(TimeSpan value)
    {
      _Invocation.Value.SetTimeout(value);
    }

    /// <summary>
    /// Calling either getting setter is what makes IsGettingSpecified true.
    /// </summary>
    public void SetGettingContext(Dictionary<string, object> value)
    {
      _Getting.Value.SetContext(value);
    }

    public void SetGettingTimeout(TimeSpan value)
    {
      _Getting.Value.SetTimeout(value);
    }
  }
}
