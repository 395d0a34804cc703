/*
 * Copies a managed string into unmanaged UTF-16 memory with Marshal.StringToHGlobalUni and writes
 * that address into the caller's char* slot. It frees the memory with FreeHGlobal on Dispose or
 * Destroy, so the pointer is valid only until then.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop;

internal class UnmanagedStringMarshaler : context_node_base, IDisposable
{
	private IntPtr _ip;

	public unsafe UnmanagedStringMarshaler(char** _to_object, string _from_object)
	{
		IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
		_ip = ip;
		*_to_object = (char*)_ip.ToPointer();
	}

	private void Destroy()
	{
		FreeString();
	}

	private void FreeString()
	{
		// A null source string yields IntPtr.Zero, so nothing is freed.
		if (_ip != IntPtr.Zero)
		{
			Marshal.FreeHGlobal(_ip);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			FreeString();
			return;
		}
		FreeString();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
