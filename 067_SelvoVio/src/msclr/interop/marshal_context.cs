/*
 * Keeps objects in _clean_up_list and, on Dispose, walks the list in order, disposing each
 * IDisposable item and skipping the rest; Dispose(false) does nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop;

internal class marshal_context : IDisposable
{
	internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

	private void CleanUp()
	{
		foreach (object item in _clean_up_list)
		{
			if (item is IDisposable disposable)
			{
				disposable.Dispose();
			}
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			CleanUp();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
