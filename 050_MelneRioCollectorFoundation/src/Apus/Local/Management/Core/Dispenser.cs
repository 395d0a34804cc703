/*
 * Collects the target of a management dispenser, its host, user and namespace, together with
 * options for connection, enumeration, method invocation and getting. Host, user and namespace are
 * kept in this class's own fields and set through the inherited Check. Every other option is
 * forwarded to one Full instance, which spreads them across its lazily created operation objects.
 * Getters only forward as well, so reading an option never creates an operation object, while
 * calling any setter of a group marks that group specified.
 */
using System;
using System.Collections.Generic;
using System.Management;
using ServerHost = MelneRio.Collector.Foundation.Apus.Instance.Host;
using User = MelneRio.Collector.Foundation.Apus.Instance.User;

namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core
{
  internal class Dispenser : InstanceCore
  {
    private ServerHost _Host;

    private User _User;

    private string _Namespace;

    /// <summary>
    /// Created by Lazy, in its default thread-safe mode, on the first use of any option getter or
    /// setter, through Full's parameterless constructor; host, user and namespace never touch it.
    /// </summary>
    private readonly Lazy<Full> _Core = new Lazy<Full>();

    public Dispenser() : base() { }

    public ServerHost Host => _Host;

    public User User => _User;

    public string Namespace => _Namespace;

    /// <summary>
    /// True once any connection setter has run, for example after SetLocale alone, even while the
    /// other connection options are still null.
    /// </summary>
    public bool IsConnectionSpecified => _Core.Value.IsConnectionSpecified;

    public Dictionary<string, object> ConnectionContext => _Core.Value.ConnectionContext;

    /// <summary>
    /// Null while IsConnectionSpecified is false, and reading it does not make
    /// IsConnectionSpecified true.
    /// </summary>
    public TimeSpan? ConnectionTimeout => _Core.Value.ConnectionTimeout;

    public string Locale => _Core.Value.Locale;

    public string Authority => _Core.Value.Authority;

    public bool? EnablePrivileges => _Core.Value.EnablePrivileges;

    public ImpersonationLevel? ImpersonationLevel => _Core.Value.ImpersonationLevel;

    public AuthenticationLevel? AuthenticationLevel => _Core.Value.AuthenticationLevel;

    /// <summary>
    /// The enumeration group holds most options; setting any one, say SetBlockSize(100), makes this
    /// true while the other seven enumeration flags still read null.
    /// </summary>
    public bool IsEnumerationSpecified => _Core.Value.IsEnumerationSpecified;

    public Dictionary<string, object> EnumerationContext => _Core.Value.EnumerationContext;

    public TimeSpan? EnumerationTimeout => _Core.Value.EnumerationTimeout;

    public bool? ReturnImmediately => _Core.Value.ReturnImmediately;

    public int? BlockSize => _Core.Value.BlockSize;

    public bool? Rewindable => _Core.Value.Rewindable;

    public bool? UseAmendedQualifiers => _Core.Value.UseAmendedQualifiers;

    public bool? EnsureLocatable => _Core.Value.EnsureLocatable;

    public bool? PrototypeOnly => _Core.Value.PrototypeOnly;

    public bool? DirectRead => _Core.Value.DirectRead;

    public bool? EnumerateDeep => _Core.Value.EnumerateDeep;

    public bool IsInvocationSpecified => _Core.Value.IsInvocationSpecified;

    public Dictionary<string, object> InvocationContext => _Core.Value.InvocationContext;

    public TimeSpan? InvocationTimeout => _Core.Value.InvocationTimeout;

    public bool IsGettingSpecified => _Core.Value.IsGettingSpecified;

    public Dictionary<string, object> GettingContext => _Core.Value.GettingContext;

    public TimeSpan? GettingTimeout => _Core.Value.GettingTimeout;

    /// <summary>
    /// Host, user and namespace bypass Full: each stores the result of Check, which is given the
    /// new value, the current field and the property name.
    /// </summary>
    public void SetHost(ServerHost host)
    {
      _Host = Check(host, _Host, nameof(Host));
    }

    public void SetUser(User user)
    {
      _User = Check(user, _User, nameof(User));
    }

    public void SetNamespace(string @namespace)
    {
      _Namespace = Check(@namespace, _Namespace, nameof(Namespace));
    }

    /// <summary>
    /// Each option setter from here down is a one-line forward to the Full setter of the same name;
    /// Full chooses which operation object receives it by the option's group.
    /// </summary>
    public void SetConnectionContext(Dictionary<string, object> value)
    {
      _Core.Value.SetConnectionContext(value);
    }

    public void SetConnectionTimeout(TimeSpan value)
    {
      _Core.Value.SetConnectionTimeout(value);
    }

    public void SetLocale(string value)
    {
      _Core.Value.SetLocale(value);
    }

    public void SetAuthority(string value)
    {
      _Core.Value.SetAuthority(value);
    }

    public void SetEnablePrivileges(bool value)
    {
      _Core.Value.SetEnablePrivileges(value);
    }

    public void SetImpersonationLevel(ImpersonationLevel value)
    {
      _Core.Value.SetImpersonationLevel(value);
    }

    public void SetAuthenticationLevel(AuthenticationLevel value)
    {
      _Core.Value.SetAuthenticationLevel(value);
    }

    public void SetEnumerationContext(Dictionary<string, object> value)
    {
      _Core.Value.SetEnumerationContext(value);
    }

    public void SetEnumerationTimeout(TimeSpan value)
    {
      _Core.Value.SetEnumerationTimeout(value);
    }

    public void SetReturnImmediately(bool value)
    {
      _Core.Value.SetReturnImmediately(value);
    }

    public void SetBlockSize(int value)
    {
      _Core.Value.SetBlockSize(value);
    }

    public void SetRewindable(bool value)
    {
      _Core.Value.SetRewindable(value);
    }

    public void SetUseAmendedQualifiers(bool value)
    {
      _Core.Value.SetUseAmendedQualifiers(value);
    }

    public void SetEnsureLocatable(bool value)
    {
      _Core.Value.SetEnsureLocatable(value);
    }

    public void SetPrototypeOnly(bool value)
    {
      _Core.Value.SetPrototypeOnly(value);
    }

    public void SetDirectRead(bool value)
    {
      _Core.Value.SetDirectRead(value);
    }

    public void SetEnumerateDeep(bool value)
    {
      _Core.Value.SetEnumerateDeep(value);
    }

    public void SetInvocationContext(Dictionary<string, object> value)
    {
      _Core.Value.SetInvocationContext(value);
    }

    public void SetInvocationTimeout(TimeSpan value)
    {
      _Core.Value.SetInvocationTimeout(value);
    }

    public void SetGettingContext(Dictionary<string, object> value)
    {
      _Core.Value.SetGettingContext(value);
    }

    public void SetGettingTimeout(TimeSpan value)
    {
      _Core.Value.SetGettingTimeout(value);
    }
  }
}
