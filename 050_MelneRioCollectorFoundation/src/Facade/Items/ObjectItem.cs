/*
 * Object facade holding a class identifier and a replaceable list of fields. Field scans for the
 * first field with exactly that name and returns its Value, so with duplicate names the earliest
 * wins and a missing name throws ELEMENTNOTFOUND. Serialization is unsupported unless overridden.
 */
using System.Collections;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade.Items;

public class ObjectItem :
    IObject
{
    #region IObject

    public Guid Class { get; init; }

    public ICollection<IField> Fields { get; set; } = new List<IField>();

    public object? Field(string name)
        => (Fields.FirstOrDefault(x => x.Name == name)
            ?? throw new HResultException($"Field '{name}' not found", HResult.ELEMENTNOTFOUND))
            .Value;

    IEnumerator IObject.GetEnumerator()
        => Fields.GetEnumerator();

    public virtual void Dispose() { }

    #endregion

    #region IEnumerable

    IEnumerator IEnumerable.GetEnumerator()
        => Fields.GetEnumerator();

    #endregion

    #region ISerializable

    public virtual object Serialize(ESerializationMethod method)
        => throw new NotSupportedException();

    public virtual ESerializationMethod Deserialize(object data)
        => throw new NotSupportedException();

    #endregion
}
