/*
 * Wraps an ObjectContent so its properties can be enumerated and looked up by name. Lookups go
 * through a swappable delegate: a linear scan by default, a constant null when there is no
 * property set, and a dictionary lookup once EnableFastSearch has built an index.
 */
using System.Collections;
using System.Collections.Generic;

using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public class ObjectContentAccessor : IEnumerable<DynamicProperty>
{
  protected delegate object GetDelegate(string i_PropName);

  protected ObjectContent m_VimObjectContent;
  protected GetDelegate getter;
  protected Dictionary<string, object> m_Indexes;

  public ObjectContentAccessor(ObjectContent i_VimObjectContent)
  {
    m_VimObjectContent = i_VimObjectContent;
    // With no property set, every lookup returns null, so later calls never scan a null array.
    getter = m_VimObjectContent.propSet != null ? getSimple : getDummy;
  }

  IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<DynamicProperty>)this).GetEnumerator();

  IEnumerator<DynamicProperty> IEnumerable<DynamicProperty>.GetEnumerator() => new ObjectContentEnumerator(m_VimObjectContent.propSet);

  public ManagedObjectReference VimObject => m_VimObjectContent.obj;

  public void EnableFastSearch()
  {
    if (m_VimObjectContent.propSet == null)
      return;
    if (m_Indexes != null)
      return;

    // Building the index once pays off when many properties are read. If a name repeats, the last
    // value wins, and repeat calls return early.
    m_Indexes = new Dictionary<string, object>(m_VimObjectContent.propSet.Length);
    foreach (DynamicProperty prop in m_VimObjectContent.propSet)
      m_Indexes[prop.name] = prop.val;

    getter = getFast;
  }

  public object Find(string i_PropName) => getter(i_PropName);

  public T Find<T>(string i_PropName)
  {
    object val = Find(i_PropName);
    // A property that exists but holds another type throws InvalidCastException, while a missing
    // one yields default(T).
    return val == null ? default : (T)val;
  }

  protected object getFast(string i_PropName)
  {
    object val = null;
    m_Indexes.TryGetValue(i_PropName, out val);
    return val;
  }

  protected object getDummy(string i_PropName) => null;

  protected object getSimple(string i_PropName)
  {
    foreach (DynamicProperty prop in m_VimObjectContent.propSet)
    {
      if (prop.name == i_PropName)
        return prop.val;
    }
    return null;
  }
}
