/*
 * Keeps a pool of methods keyed by each method's Name and looks them up by name, reporting
 * ELEMENTNOTFOUND instead of returning null when the name is absent.
 */
using System.Collections;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade.Items;

public class MethodsItem :
    ItemPool<string, IFieldMethod>,
    IMethods
{
    protected override string ItemToKey(IFieldMethod item)
        => item.Name;

    #region IMethodsEnumerator

    public new IEnumerator GetEnumerator()
        => base.GetEnumerator();

    #endregion

    #region IMethods

    public IFieldMethod Method(string name)
    {
        if (!TryGetItem(name, out var field))
            throw new HResultException($"Method '{name}' not found", HResult.ELEMENTNOTFOUND);
        return field;
    }

    #endregion
}
