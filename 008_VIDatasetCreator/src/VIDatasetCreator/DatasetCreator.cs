/*
 * Two plain data holders: one pairs a managed object reference with a LUN name and a store type,
 * and the other pairs a key string with a type string.
 */
using Evteto.Calderex.Vim;

namespace VIDatasetCreator;

public class StoreMoIDLUNnamePair
{
	public ManagedObjectReference mStoreMoRef;

	public string mLUNname;

	public string mStoreType;

	public StoreMoIDLUNnamePair()
	{
	}

	public StoreMoIDLUNnamePair(ManagedObjectReference storeMoRef, string lunName, string storeType)
	{
		mStoreMoRef = storeMoRef;
		mLUNname = lunName;
		mStoreType = storeType;
	}
}
public struct KeyTypePair
{
	public string key;

	public string type;

	public KeyTypePair(string key, string type)
	{
		this.key = key;
		this.type = type;
	}
}
