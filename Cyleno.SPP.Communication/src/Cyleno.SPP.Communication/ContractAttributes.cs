using System;

namespace Cyleno.SPP.Communication;

/// <summary>
/// Marks an interface as a remote contract; Name is the contract's name on the wire (the interface's full name
/// when the attribute is missing).
/// </summary>
[AttributeUsage(AttributeTargets.Interface, Inherited = false)]
public sealed class TypeContractDeclarationAttribute : Attribute
{
    public string Name { get; set; }
}

/// <summary>
/// Names a contract method on the wire. TimeoutMilliseconds is how long the caller waits for the answer (0 means
/// the default, -1 no limit); a OneWay call is sent without waiting for any answer.
/// </summary>
[AttributeUsage(AttributeTargets.Method, Inherited = false)]
public sealed class MethodDeclarationAttribute : Attribute
{
    public string Name { get; set; }

    public int TimeoutMilliseconds { get; set; }

    public bool OneWay { get; set; }
}
