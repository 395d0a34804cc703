/*
 * Owns an ICU break iterator from the icuuc72 library, and SafeHandle disposal or finalization
 * closes it through ReleaseHandle. Callers create it with an ICU break type, give it text with
 * SetText, then call Next repeatedly to walk boundary offsets.
 */
using MelneRio.Reporter.DocGen.Exceptions;
using System.Runtime.InteropServices;
using System;

namespace MelneRio.Reporter.DocGen.UnmanagedResources;

internal sealed class BreakIteratorSafeHandle : SafeHandle
{
    public BreakIteratorSafeHandle(int type) : base(IntPtr.Zero, true)
    {
        // The iterator opens with an empty locale and no text. Any nonzero status, ICU warnings
        // included, is treated as failure.
        handle = ubrk_open_72(type, string.Empty, null, 0, out int status);
        if (status != 0)
        {
            throw new Exception("Failed to generate the PDF report. Unicode processing error: " + "error");
        }
    }

    public void SetText(string text)
    {
        // The length is in UTF-16 code units, which matches the LPWStr marshalling and ICU's UChar
        // strings.
        ubrk_setText_72(handle, text, text.Length, out int status);
        if (status != 0)
        {
            throw new DocGenException("Failed to generate the PDF report. Unicode processing error: " + "error");
        }
    }

    public override bool IsInvalid => handle == IntPtr.Zero;

    public int Next()
    {
        if (IsInvalid)
        {
            throw new DocGenException("Failed to generate the PDF report. Unknown error occurred during the Unicode processing.");
        }

        // Returns the next boundary offset, or ICU's done value of -1 once the text is exhausted.
        return ubrk_next_72(handle);
    }

    protected override bool ReleaseHandle()
    {
        // Zeroing the handle makes IsInvalid true, so a second release does nothing and a later
        // Next throws instead of reaching the closed iterator.
        if (!IsInvalid)
        {
            ubrk_close_72(handle);
            handle = IntPtr.Zero;
        }

        return true;
    }

    #region ICU interop

    [DllImport("icuuc72.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint ubrk_open_72(int type, [MarshalAs(UnmanagedType.LPStr)] string locale,
        [MarshalAs(UnmanagedType.LPWStr)] string? text, int textLength, out int status);

    [DllImport("icuuc72.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint ubrk_setText_72(nint iterator, [MarshalAs(UnmanagedType.LPWStr)] string text,
        int textLength, out int status);

    [DllImport("icuuc72.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ubrk_close_72(nint iterator);

    [DllImport("icuuc72.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ubrk_next_72(nint iterator);

    #endregion
}
