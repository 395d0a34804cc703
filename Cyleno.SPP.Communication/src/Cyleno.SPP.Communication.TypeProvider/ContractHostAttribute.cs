using System;

namespace Cyleno.SPP.Communication.TypeProvider;

/// <summary>
/// How the parts name the lifetime of a contract implementation. Publication is by PublishSingleton, which
/// serves every caller from the one published instance, whatever the mode says.
/// </summary>
public enum TypeActivationMode
{
    Singleton,
    Single,
    SinglePerHost,
    PerService,
    LocalService,
    MultipleClients,
    PerSession,
    Scope,
    Activator
}

/// <summary>
/// Marks a class that implements remote contracts.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class ContractHostAttribute : Attribute
{
    public TypeActivationMode ActivationMode { get; set; }
}
