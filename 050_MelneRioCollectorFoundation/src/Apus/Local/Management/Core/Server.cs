/*
 * Collects the settings for a server target. Host, user and namespace are kept in fields here. The
 * connection, enumeration, invocation and getting groups live in a Full object reached through
 * Lazy, so all their getters and setters forward there. Setters for the three fields pass the new
 * and current values through the inherited Check before storing, as Operation does.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core;

using System.Management;
using MelneRio.Collector.Foundation.Apus.Instance;
using ObjMap = Dictionary<string, object>;

internal class Server: InstanceCore
{
    private Host? _Host;
    private User? _User;
    private string? _Namespace;

    /// <summary>
    /// Lazy&lt;T&gt; built with its parameterless constructor creates Full through Full's
    /// parameterless constructor on first Value access and, by default, only once even across
    /// threads. Reading any forwarded property, including an Is...Specified flag, creates it.
    /// </summary>
    private readonly Lazy<Full> _Core = new();

    /// <summary>
    /// Creates no Full; that waits for the first grouped access.
    /// </summary>
    public Server() {}


    // Properties

    public Host? Host => _Host;

    public User? User => _User;

    public string? Namespace => _Namespace;


    // Properties of ServerConnection methodgroup

    public bool IsConnectionSpecified => _Core.Value.IsConnectionSpecified;

    public ObjMap? ConnectionContext => _Core.Value.ConnectionContext;

    public TimeSpan? ConnectionTimeout => _Core.Value.ConnectionTimeout;

    public string? Locale => _Core.Value.Locale;

    public string? Authority => _Core.Value.Authority;

    public bool? EnablePrivileges => _Core.Value.EnablePrivileges;

    public ImpersonationLevel? ImpersonationLevel => _Core.Value.ImpersonationLevel;

    public AuthenticationLevel? AuthenticationLevel => _Core.Value.AuthenticationLevel;


    // Properties of ServerEnumeration methodgroup

    public bool IsEnumerationSpecified => _Core.Value.IsEnumerationSpecified;

    public ObjMap? EnumerationContext => _Core.Value.EnumerationContext;

    public TimeSpan? EnumerationTimeout => _Core.Value.EnumerationTimeout;

    public bool? ReturnImmediately => _Core.Value.ReturnImmediately;

    public int? BlockSize => _Core.Value.BlockSize;

    public bool? Rewindable => _Core.Value.Rewindable;

    public bool? UseAmendedQualifiers => _Core.Value.UseAmendedQualifiers;

    public bool? EnsureLocatable => _Core.Value.EnsureLocatable;

    public bool? PrototypeOnly => _Core.Value.PrototypeOnly;

    public bool? DirectRead => _Core.Value.DirectRead;

    public bool? EnumerateDeep => _Core.Value.EnumerateDeep;


    // Properties of ObjectInvocation methodgroup

    public bool IsInvocationSpecified => _Core.Value.IsInvocationSpecified;

    public ObjMap? InvocationContext => _Core.Value.InvocationContext;

    public TimeSpan? InvocationTimeout => _Core.Value.InvocationTimeout;


    // Properties of ObjectGetting methodgroup

    public bool IsGettingSpecified => _Core.Value.IsGettingSpecified;

    public ObjMap? GettingContext => _Core.Value.GettingContext;

    public TimeSpan? GettingTimeout => _Core.Value.GettingTimeout;


    // Setters

    public void SetHost( Host host )
        => _Host = Check( host, _Host, nameof( Host ) );

    public void SetUser( User user )
        => _User = Check( user, _User, nameof( User ) );

    public void SetNamespace( string @namespace )
        => _Namespace = Check( @namespace, _Namespace, nameof( Namespace ) );


    // Setters of ServerConnection methodgroup

    public void SetConnectionContext( ObjMap value )
        => _Core.Value.SetConnectionContext( value );

    public void SetConnectionTimeout( TimeSpan value )
        => _Core.Value.SetConnectionTimeout( value );

    public void SetLocale( string value )
        => _Core.Value.SetLocale( value );

    public void SetAuthority( string value )
        => _Core.Value.SetAuthority( value );

    public void SetEnablePrivileges( bool value )
        => _Core.Value.SetEnablePrivileges( value );

    public void SetImpersonationLevel( ImpersonationLevel value )
        => _Core.Value.SetImpersonationLevel( value );

    public void SetAuthenticationLevel( AuthenticationLevel value )
        => _Core.Value.SetAuthenticationLevel( value );


    // Setters of ServerEnumeration methodgroup

    public void SetEnumerationContext( ObjMap value )
        => _Core.Value.SetEnumerationContext( value );

    public void SetEnumerationTimeout( TimeSpan value )
        => _Core.Value.SetEnumerationTimeout( value );

    public void SetReturnImmediately( bool value )
        => _Core.Value.SetReturnImmediately( value );

    public void SetBlockSize( int value )
        => _Core.Value.SetBlockSize( value );

    public void SetRewindable( bool value )
        => _Core.Value.SetRewindable( value );

    public void SetUseAmendedQualifiers( bool value )
        => _Core.Value.SetUseAmendedQualifiers( value );

    public void SetEnsureLocatable( bool value )
        => _Core.Value.SetEnsureLocatable( value );

    public void SetPrototypeOnly( bool value )
        => _Core.Value.SetPrototypeOnly( value );

    public void SetDirectRead( bool value )
        => _Core.Value.SetDirectRead( value );

    public void SetEnumerateDeep( bool value )
        => _Core.Value.SetEnumerateDeep( value );


    // Setters of ObjectInvocation methodgroup

    public void SetInvocationContext( ObjMap value )
        => _Core.Value.SetInvocationContext( value );

    public void SetInvocationTimeout( TimeSpan value )
        => _Core.Value.SetInvocationTimeout( value );


    // Setters of ObjectGetting methodgroup

    public void SetGettingContext( ObjMap value )
        => _Core.Value.SetGettingContext( value );

    public void SetGettingTimeout( TimeSpan value )
        => _Core.Value.SetGettingTimeout( value );
}
