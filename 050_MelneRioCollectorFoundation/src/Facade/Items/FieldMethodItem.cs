/*
 * Abstract method item that also acts as a field: reading Value runs the method synchronously
 * without cancellation, and both serialization directions throw NotSupportedException unless
 * overridden.
 */
using MelneRio.Enums;

namespace MelneRio.Collector.Foundation.Facade.Items;

public abstract class FieldMethodItem : MethodItem, IField
{
    protected FieldMethodItem(string name) : base(name) { }

    #region IField

    public virtual object Serialize(ESerializationMethod method)
        => throw new NotSupportedException();

    public virtual ESerializationMethod Deserialize(object data)
        => throw new NotSupportedException();

    public virtual object? Value => ((IFieldMethod)this).Invoke();

    #endregion
}
