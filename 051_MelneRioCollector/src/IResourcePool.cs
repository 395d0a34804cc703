/*
 * COM-visible pool of resources keyed by string id, loaded from and saved to a file path, with
 * events that report the name on add and remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace MelneRio.Collector
{
	public delegate void ResourceAddedDelegate(string name);
	public delegate void ResourceRemovedDelegate(string name);

	[ComVisible(true)]
	[Guid("D9F7915A-FBDA-4EF1-834A-2685B0404166"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IResourcePool
	{
		IResource Add(string id, object value);
		void Remove(string id);
		IResource At(string id);
		void Load(string path);
		/// <summary>
		/// Unlike Load, Merge takes an EMergeMode that selects how the file's contents are combined
		/// with the existing pool.
		/// </summary>
		void Merge(string path, EMergeMode mode);
		void Save(string path);
		IEnumerator GetEnumerator();
        event ResourceAddedDelegate ResourceAdded;
        event ResourceRemovedDelegate ResourceRemoved;
	}
}
