/*
 * COM-visible user identity with a Guid id, a name, a current-user flag and password access;
 * CheckPassword tests a candidate password.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector
{
	[ComVisible(true)]
	[Guid("C37FEB96-8469-4A3E-9089-A0D696A182FA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IUser
	{
		Guid Id { get; }
		bool IsCurrent { get; }
		string Name { get; }
		string Password { get; }
		bool IsPasswordAvailable { get; }
		bool CheckPassword(string password);
	}
}
