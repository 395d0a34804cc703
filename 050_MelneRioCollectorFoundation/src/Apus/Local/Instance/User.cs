/*
 * A user instance with a fixed id, origin GUID and name and a settable password. Its descriptor is
 * built from the name and password, and the scoped constructor adds the scope's descriptor. Both
 * CreateDescriptor overloads return that one descriptor as a completed task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Foundation.Apus.Local.Instance;

using Resource = MelneRio.Collector.Foundation.Apus.Local.Resource.Producer.User.Resource;

public class User
    : Apus.Instance.User, IInstance
{
    private readonly ulong Id_;
    private readonly Guid  Origin_;
    private readonly string Name_;
    /// <summary>
    /// Not readonly because the Password setter replaces it. Setting it does not rebuild
    /// Descriptor.
    /// </summary>
    private string Password_;

    /// <summary>
    /// Stays null when the unscoped constructor is used, so Scope then returns null.
    /// </summary>
    private readonly Apus.Instance.Instance Scope_;

    /// <summary>
    /// Builds the descriptor from the name and password only.
    /// </summary>
    internal User(
        Collector collector,
        Guid      guid,
        ulong     id,
        string    name,
        string    password)
    {
        Id_ = id;
        Origin_ = guid;
        Descriptor = new Resource.Descriptor(name, password);
        Name_ = name;
        Password_ = password;
    }

    /// <summary>
    /// The chained constructor runs first and builds an unscoped descriptor. This body then
    /// replaces it with one that includes the scope's descriptor.
    /// </summary>
    internal User(
        Collector       collector,
        Guid            guid,
        ulong           id,
        string          name,
        string          password,
        Apus.Instance.Instance scope)
        : this(collector, guid, id, name, password)
    {
        // Same value the chained constructor already stored.
        Origin_ = guid;
        Scope_  = scope;

        // scope must not be null, because its Descriptor is read here.
        Descriptor = new Resource.Descriptor(name, password, Scope_.Descriptor);
    }

    /// <summary>
    /// User identifier.
    /// </summary>
    public override ulong Id => Id_;
    public override Guid Origin => Origin_;

    /// <summary>
    /// User descriptor.
    /// </summary>
    public override Apus.Descriptor Descriptor { get; }

    public override Task<Apus.Descriptor> CreateDescriptor() => CreateDescriptor(CancellationToken.None);

    /// <summary>
    /// The token is not used, and each call returns the same descriptor instance.
    /// </summary>
    public override Task<Apus.Descriptor> CreateDescriptor(CancellationToken cancellation) => Task.FromResult(Descriptor);

    /// <summary>
    /// User name.
    /// </summary>
    public override string Name => Name_;

    /// <summary>
    /// Access password.
    /// </summary>
    public override string Password { get { return Password_; } set { Password_ = value; } }

    /// <summary>
    /// Instance local scope.
    /// </summary>
    public override Apus.Instance.Instance Scope => Scope_;

    /// <summary>
    /// Nothing is held to release.
    /// </summary>
    void IInstance.Free() { }
}
