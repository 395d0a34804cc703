/*
 * COM-visible pool of users indexed by Guid, which creates ordinary or default users from a name
 * and password and gets or creates the current user.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("CE3CF5C6-44C3-4841-A9C3-5A6FB3C0ED01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUserPool
	{
		IUser this[Guid id] { get; }
		IUser Create(string name, string password);
		IUser CreateDefault(string name, string password);
		IUser GetOrCreateCurrent();
		IEnumerator GetEnumerator();
	}
}
