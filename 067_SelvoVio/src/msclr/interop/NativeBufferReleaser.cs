/*
 * Holds a native pointer and releases it with NativeMethods.DeleteBuffer. Destroy, ReleaseBuffer
 * and both branches of Dispose(bool) all end in that same call, and the public Dispose passes true
 * and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop;

internal class NativeBufferReleaser : context_node_base, IDisposable
{
	private unsafe sbyte* _ptr;

	private unsafe void Destroy()
	{
		NativeMethods.DeleteBuffer((void*)_ptr);
	}

	private unsafe void ReleaseBuffer()
	{
		NativeMethods.DeleteBuffer((void*)_ptr);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			NativeMethods.DeleteBuffer((void*)_ptr);
			return;
		}
		ReleaseBuffer();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
