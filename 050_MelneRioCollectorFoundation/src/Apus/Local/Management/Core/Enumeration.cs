/*
 * Holds the enumeration options, eight nullable settings on top of the context and timeout from
 * the base Operation type, so an unset option reads as null rather than as a default. Each setter
 * hands the new value, the current field and the property name to InstanceCore.Check and stores
 * the result. Full creates this object only when an enumeration option is set.
 */
using System.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Management.Core
{
  internal class Enumeration : Operation
  {
    private bool? _ReturnImmediately;

    /// <summary>
    /// Kept as given; no range is enforced here, so zero or a negative count reaches
    /// InstanceCore.Check unchanged.
    /// </summary>
    private int? _BlockSize;

    private bool? _Rewindable;

    private bool? _UseAmendedQualifiers;

    private bool? _EnsureLocatable;

    private bool? _PrototypeOnly;

    private bool? _DirectRead;

    private bool? _EnumerateDeep;

    /// <summary>
    /// This parameterless constructor is what Lazy&lt;Enumeration&gt; in Full uses to build the
    /// instance.
    /// </summary>
    public Enumeration() : base() { }

    public bool? ReturnImmediately => _ReturnImmediately;

    public int? BlockSize => _BlockSize;

    public bool? Rewindable => _Rewindable;

    public bool? UseAmendedQualifiers => _UseAmendedQualifiers;

    public bool? EnsureLocatable => _EnsureLocatable;

    public bool? PrototypeOnly => _PrototypeOnly;

    public bool? DirectRead => _DirectRead;

    public bool? EnumerateDeep => _EnumerateDeep;

    public void SetReturnImmediately(bool value)
    {
      _ReturnImmediately = InstanceCore.Check(value, _ReturnImmediately, nameof(ReturnImmediately));
    }

    public void SetBlockSize(int value)
    {
      _BlockSize = InstanceCore.Check(value, _BlockSize, nameof(BlockSize));
    }

    public void SetRewindable(bool value)
    {
      _Rewindable = InstanceCore.Check(value, _Rewindable, nameof(Rewindable));
    }

    public void SetUseAmendedQualifiers(bool value)
    {
      _UseAmendedQualifiers = InstanceCore.Check(value, _UseAmendedQualifiers, nameof(UseAmendedQualifiers));
    }

    public void SetEnsureLocatable(bool value)
    {
      _EnsureLocatable = InstanceCore.Check(value, _EnsureLocatable, nameof(EnsureLocatable));
    }

    public void SetPrototypeOnly(bool value)
    {
      _PrototypeOnly = InstanceCore.Check(value, _PrototypeOnly, nameof(PrototypeOnly));
    }

    public void SetDirectRead(bool value)
    {
      _DirectRead = InstanceCore.Check(value, _DirectRead, nameof(DirectRead));
    }

    public void SetEnumerateDeep(bool value)
    {
      _EnumerateDeep = InstanceCore.Check(value, _EnumerateDeep, nameof(EnumerateDeep));
    }
  }
}
