/*
 * Represents a local management server whose dispenser is built on demand from a host, a user, a
 * namespace and optional connection, enumeration and invocation settings. The public constructors
 * decide how host and user are obtained, by inventory lookup from ids or by wrapping given
 * instances. The private constructor sets up a Lazy task that deploys the connection manager from
 * the collector catalog, awaits host and user, chains them with the namespace and applies every
 * option that is set. Options are read while that task runs, so they must be set before _Dispenser
 * is first read.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Local.Management.Core;
using Manager = MelneRio.Collector.Foundation.Apus.Connection.Manager;
using Dispenser = MelneRio.Collector.Foundation.Apus.Connection.Dispenser;

namespace MelneRio.Collector.Foundation.Apus.Local.Management
{
  public class Server : Apus.Server
  {
    private readonly Collector _Collector;
    private readonly Guid _Origin;
    private readonly ulong _Id;
    private readonly string _Namespace;
    /// <summary>
    /// Readonly yet assigned in the public constructors, after the private constructor has built
    /// the lambda that reads it; this works because the lambda runs only when the Lazy is read.
    /// </summary>
    private readonly Lazy<Task<Host>> _Host;
    private Lazy<Task<User>> _User;
    /// <summary>
    /// Private subtype that both CreateDescriptor and the Descriptor property instantiate.
    /// </summary>
    private class _Descriptor : Descriptor { }
    /// <summary>
    /// Option fields stay null until their setter runs; a null or valueless field makes the builder
    /// skip that step of the chain.
    /// </summary>
    private Dictionary<string, object> _ConnectionContext;
    private TimeSpan? _ConnectionTimeout;
    private string _Locale;
    private string _Authority;
    private bool? _EnablePrivileges;
    private ImpersonationLevel? _ImpersonationLevel;
    private AuthenticationLevel? _AuthenticationLevel;
    private Dictionary<string, object> _EnumerationContext;
    private TimeSpan? _EnumerationTimeout;
    private bool? _ReturnImmediately;
    private int? _BlockSize;
    private bool? _Rewindable;
    private bool? _UseAmendedQualifiers;
    private bool? _EnsureLocatable;
    private bool? _PrototypeOnly;
    private bool? _DirectRead;
    private bool? _EnumerateDeep;
    private Dictionary<string, object> _InvocationContext;
    private TimeSpan? _InvocationTimeout;
    private Dictionary<string, object> _GettingContext;
    private TimeSpan? _GettingTimeout;
    private Lazy<Task<Dispenser>> _Dispenser;
    /// <summary>
    /// Two overloads let one name serve both kinds of field: T? matches the nullable struct fields,
    /// T matches the Dictionary and string fields. Each returns value as given, so a second
    /// assignment replaces the first.
    /// </summary>
    private static T Check<T>(T value, T? property, string name)
       where T : struct
    {
      return value;
    }
    private static T Check<T>(T value, T property, string name)
       where T : class
    {
      return value;
    }
    /// <summary>
    /// Copies a context map into the named-value collection the dispenser chain takes.
    /// </summary>
    private static ManagementNamedValueCollection Map(Dictionary<string, object> map)
    {
      var collection = new ManagementNamedValueCollection();
      // Callers check for null first; foreach over a null map would throw NullReferenceException.
      foreach (var (k, v) in map) collection.Add(k, v);
      return collection;
    }
    private Server(Collector collector, Guid guid, ulong id, string @namespace)
    {
      _Collector = collector;
      _Origin = guid;
      _Id = id;
      _Namespace = @namespace;
      // StartNew with an async lambda yields Task<Task<Dispenser>>, and Unwrap flattens it so the
      // Lazy holds one task that completes with the dispenser. The Lazy caches that task, so every
      // read shares one build and a fault raised inside it is seen by every later reader.
      _Dispenser = new Lazy<Task<Dispenser>>
        (() => Task.Factory.StartNew
          (async () =>
          {
            // The awaits run one after another, deployment, then host, then user, so a failing
            // step stops the later ones.
            var m = (await _Collector.Catalog["Connection.Manager"].Deploy<Manager>()).Management();
            var i = await _Host.Value;
            var r = m.Host(i);
            var u = await _User.Value;
            // The user is chained onto the host, and the namespace onto the user; the options set
            // on this server then tune the dispenser before it is created.
            var t = r.User(u).Namespace(_Namespace);
            // Connection settings are applied first, then enumeration, then invocation; each
            // present value replaces t with the result of its chain call, an absent one leaves t
            // as it is, and context maps are copied through Map.
            if (_ConnectionContext != null) t = t.Connection().Context(Map(_ConnectionContext));
            if (_ConnectionTimeout.HasValue) t = t.Connection().Timeout(_ConnectionTimeout.Value);
            if (_Locale != null) t = t.Connection().Locale(_Locale);
            if (_Authority != null) t = t.Connection().Authority(_Authority);
            if (_EnablePrivileges.HasValue) t = t.Connection().EnablePrivileges(_EnablePrivileges.Value);
            if (_ImpersonationLevel.HasValue) t = t.Connection().Impersonation(_ImpersonationLevel.Value);
            if (_AuthenticationLevel.HasValue) t = t.Connection().Authentication(_AuthenticationLevel.Value);
            if (_EnumerationContext != null) t = t.Enumeration().Context(Map(_EnumerationContext));
            if (_EnumerationTimeout.HasValue) t = t.Enumeration().Timeout(_EnumerationTimeout.Value);
            if (_ReturnImmediately.HasValue) t = t.Enumeration().ReturnImmediately(_ReturnImmediately.Value);
            if (_BlockSize.HasValue) t = t.Enumeration().BlockSize(_BlockSize.Value);
            if (_Rewindable.HasValue) t = t.Enumeration().Rewindable(_Rewindable.Value);
            if (_UseAmendedQualifiers.HasValue) t = t.Enumeration().UseAmendedQualifiers(_UseAmendedQualifiers.Value);
            if (_EnsureLocatable.HasValue) t = t.Enumeration().EnsureLocatable(_EnsureLocatable.Value);
            if (_PrototypeOnly.HasValue) t = t.Enumeration().PrototypeOnly(_PrototypeOnly.Value);
            if (_DirectRead.HasValue) t = t.Enumeration().DirectRead(_DirectRead.Value);
            if (_EnumerateDeep.HasValue) t = t.Enumeration().EnumerateDeep(_EnumerateDeep.Value);
            if (_InvocationContext != null) t = t.Invocation().Context(Map(_InvocationContext));
            if (_InvocationTimeout.HasValue) t = t.Invocation().Timeout(_InvocationTimeout.Value);
            // Create is reached only after every set option has been applied to t.
            var d = await t.Create();
            return d;
          }).Unwrap());
    }

    /// <summary>
    /// Host and user are fetched from the collector inventory by id, once each, when the dispenser
    /// task first awaits them.
    /// </summary>
    public Server(Collector collector, string @namespace, Guid guid, ulong id, ulong host, ulong user) : this(collector, guid, id, @namespace)
    {
      _Host = new Lazy<Task<Host>>
        (() => _Collector.Inventory.Get<Host>(host));
      _User = new Lazy<Task<User>>
        (() => _Collector.Inventory.Get<User>(user));
    }

    /// <summary>
    /// Instances given directly are wrapped in tasks run on the collector's scheduler, so both
    /// constructors give the builder the same Lazy&lt;Task&lt;T&gt;&gt; shape.
    /// </summary>
    public Server(Collector collector, string @namespace, Guid guid, ulong id, Host host, User user) : this(collector, guid, id, @namespace)
    {
      _Host = new Lazy<Task<Host>>
        (() => _(host));
      _User = new Lazy<Task<User>>
        (() => _(user));
      Task<T> _<T>(T instance)
      {
        return Task<T>.Factory.StartNew
          (() => instance, CancellationToken.None, TaskCreationOptions.None, _Collector.Scheduler);
      }
    }
    public override ulong Id
    {
      get => _Id;
    }
    public override Guid Origin
    {
      get => _Origin;
    }
    /// <summary>
    /// One descriptor created together with the server; CreateDescriptor builds a separate new one
    /// on each call.
    /// </summary>
    public override Descriptor Descriptor { get; } = new _Descriptor();
    public override Task<Descriptor> CreateDescriptor()
    {
      return CreateDescriptor(CancellationToken.None);
    }
    public override Task<Descriptor> CreateDescriptor(CancellationToken cancellation)
    {
      return Task<Descriptor>.Factory.StartNew
        (() => new _Descriptor());
    }
    /// <summary>
    /// Write-only option properties; value types land in nullable fields, so HasValue later tells
    /// the builder whether the property was ever set. Example: setting BlockSize = 0 stores 0, and
    /// the builder still calls BlockSize(0).
    /// </summary>
    public Dictionary<string, object> ConnectionContext { set => _ConnectionContext = Check(value, _ConnectionContext, "ConnectionContext"); }
    public TimeSpan ConnectionTimeout { set => _ConnectionTimeout = Check(value, _ConnectionTimeout, "ConnectionTimeout"); }
    public string Locale { set => _Locale = Check(value, _Locale, "Locale"); }
    public string Authority { set => _Authority = Check(value, _Authority, "Authority"); }
    public bool EnablePrivileges { set => _EnablePrivileges = Check(value, _EnablePrivileges, "EnablePrivileges"); }
    public ImpersonationLevel ImpersonationLevel { set => _ImpersonationLevel = Check(value, _ImpersonationLevel, "ImpersonationLevel"); }
    public AuthenticationLevel AuthenticationLevel { set => _AuthenticationLevel = Check(value, _AuthenticationLevel, "AuthenticationLevel"); }
    public Dictionary<string, object> EnumerationContext { set => _EnumerationContext = Check(value, _EnumerationContext, "EnumerationContext"); }
    public TimeSpan EnumerationTimeout { set => _EnumerationTimeout = Check(value, _EnumerationTimeout, "EnumerationTimeout"); }
    public bool ReturnImmediately { set => _ReturnImmediately = Check(value, _ReturnImmediately, "ReturnImmediately"); }
    public int BlockSize { set => _BlockSize = Check(value, _BlockSize, "BlockSize"); }
    public bool Rewindable { set => _Rewindable = Check(value, _Rewindable, "Rewindable"); }
    public bool UseAmendedQualifiers { set => _UseAmendedQualifiers = Check(value, _UseAmendedQualifiers, "UseAmendedQualifiers"); }
    public bool EnsureLocatable { set => _EnsureLocatable = Check(value, _EnsureLocatable, "EnsureLocatable"); }
    public bool PrototypeOnly { set => _PrototypeOnly = Check(value, _PrototypeOnly, "PrototypeOnly"); }
    public bool DirectRead { set => _DirectRead = Check(value, _DirectRead, "DirectRead"); }
    public bool EnumerateDeep { set => _EnumerateDeep = Check(value, _EnumerateDeep, "EnumerateDeep"); }
    public Dictionary<string, object> InvocationContext { set => _InvocationContext = Check(value, _InvocationContext, "InvocationContext"); }
    public TimeSpan InvocationTimeout { set => _InvocationTimeout = Check(value, _InvocationTimeout, "InvocationTimeout"); }
    public Dictionary<string, object> GettingContext { set => _GettingContext = Check(value, _GettingContext, "GettingContext"); }
    public TimeSpan GettingTimeout { set => _GettingTimeout = Check(value, _GettingTimeout, "GettingTimeout"); }
  }
}
