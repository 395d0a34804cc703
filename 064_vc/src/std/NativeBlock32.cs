/*
 * Declares value types that match native blocks by byte count. Each struct sets its total size
 * with StructLayout.Size and names only one leading field. Managed code can therefore hold, copy
 * or point at these blocks but cannot read most of their bytes. The one method,
 * NativeBlock32.AssignFrom, checks the destination pointer and hands both pointers to a Module1
 * routine. The rest range from 4-byte handle types and 8-byte interface objects to larger records.
 */
#pragma warning disable 8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning disable 8601 // Possible null reference assignment.
#pragma warning disable 8602 // Dereference of a possibly null reference.
#pragma warning disable 8603 // Possible null reference return.
#pragma warning disable 8604 // Possible null reference argument.
#pragma warning disable 8618 // Non-nullable variable must contain a non-null value when exiting constructor. Consider declaring it as nullable.
#pragma warning disable 8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable 8632 // Nullable annotation for non-nullable parameter.
#pragma warning disable 8765 // Nullability of type of parameter doesn't match overridden member.
#pragma warning disable CS0824 // Constructor is marked external
#pragma warning disable CS8908 // The type might be used as a pointer to a managed array
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ObjectiveC;
using System.Runtime.Versioning;

namespace std
{
    /// <summary>
    /// 32 bytes in total, but the Int64 covers only the first 8. The other 24 can be reached only
    /// through pointers or by copying the whole struct. UnsafeValueType flags the type as holding
    /// an unmanaged buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct NativeBlock32
    {
        private global::System.Int64 _data;

        [SpecialName]
        unsafe public static void AssignFrom(global::std.NativeBlock32* destination, global::std.NativeBlock32* source)
        {
            // A null destination makes the call a no-op. The source is not examined here, so a
            // null source reaches Module1.aqt as is.
            if (destination != null)
            {
                global::Module1.aqt(destination, source);
            }
            return;
        }
    }
}

/// <summary>
/// The structs from here to NativeBlock60 repeat one pattern: a single Int64 at offset 0 and a byte
/// count between 31 and 60. Two with the same field still differ in size and are separate types, so
/// a pointer to one cannot be passed where the other is expected without a cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 31)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock31
{
    private global::System.Int64 __pfn;
}

[StructLayout(LayoutKind.Sequential, Size = 33)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock33
{
    private global::System.Int64 _do_raise;
}

[StructLayout(LayoutKind.Sequential, Size = 35)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock35
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock36A
{
    private global::System.Int64 __pfn;
}

[StructLayout(LayoutKind.Sequential, Size = 37)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock37
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 38)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock38
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 39)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock39
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock40
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 41)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock41
{
    private global::System.Int64 _do_raise;
}

[StructLayout(LayoutKind.Sequential, Size = 42)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock42
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 43)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock43
{
    private global::System.Int64 __pfn;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock44
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 45)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock45
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock47
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 49)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock49
{
    private global::System.Int64 _do_raise;
}

[StructLayout(LayoutKind.Sequential, Size = 50)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock50
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 52)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock52
{
    private global::System.Int64 _elems;
}

[StructLayout(LayoutKind.Sequential, Size = 60)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlock60
{
    private global::System.Int64 _elems;
}

/// <summary>
/// NativeBlock20A through NativeBlock12 lead with an Int32 instead and lack UnsafeValueType.
/// 20A/20B, 28A/28B and 36B/36C are equal-size pairs of distinct types. 36B/36C also share their
/// size with NativeBlock36A but have a narrower leading field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeBlock20A
{
    private global::System.Int32 _dbfo;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeBlock28A
{
    private global::System.Int32 _dbfo;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeBlock36B
{
    private global::System.Int32 _dbfo;
}

[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeBlock20B
{
    private global::System.Int32 __pfn;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeBlock28B
{
    private global::System.Int32 _dbfo;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeBlock36C
{
    private global::System.Int32 _dbfo;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeBlock12
{
    private global::System.Int32 _elems;
}

/// <summary>
/// 72 bytes with only the leading 64-bit field named.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct DelayLoadInfo
{
    private global::System.Int64 hmodCur;
}

/// <summary>
/// Each handle struct below is 4 bytes holding one Int32 named unused, and nothing here reads it.
/// As separate types, pointers to them are not assignable to one another without a cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HDC__
{
    private global::System.Int32 unused;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
    private global::System.Int32 unused;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HKEY__
{
    private global::System.Int32 unused;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HRSRC__
{
    private global::System.Int32 unused;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
    private global::System.Int32 unused;
}

/// <summary>
/// Each interface struct below is exactly 8 bytes: one Int64 at offset 0 named as the object's
/// vtable pointer, a width that matches 64-bit pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
    private global::System.Int64 _vptr_ICLRRuntimeHost;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IClassFactory
{
    private global::System.Int64 _vptr_IClassFactory;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
    private global::System.Int64 _vptr_ICorRuntimeHost;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IErrorInfo
{
    private global::System.Int64 _vptr_IErrorInfo;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
    private global::System.Int64 _vptr_IUnknown;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _CUSTOM_SYSTEM_EVENT_TRIGGER_CONFIG
{
    private global::System.Int64 customTriggerAddress;
}

/// <summary>
/// 16 bytes led by a 64-bit ptr field. The four nested unions are separate types and take no space
/// inside this struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _EVENT_DATA_DESCRIPTOR
{
    private global::System.Int64 ptr;

    /// <summary>
    /// Explicit layout with one Int32 at offset 0 filling all 4 bytes. The nested tail struct is
    /// also 4 bytes but names only a 2-byte Int16, leaving its upper 2 bytes unnamed. The other
    /// three unions repeat this exactly.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataUnionOne
    {
        [FieldOffset(0)]
        private global::System.Int32 _value;

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct EventDataUnionOneTail
        {
            private global::System.Int16 _part;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataUnionTwo
    {
        [FieldOffset(0)]
        private global::System.Int32 _value;

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct EventDataUnionTwoTail
        {
            private global::System.Int16 _part;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataUnionThree
    {
        [FieldOffset(0)]
        private global::System.Int32 _value;

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct EventDataUnionThreeTail
        {
            private global::System.Int16 _part;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    [NativeCppClass]
    internal struct EventDataUnionFour
    {
        [FieldOffset(0)]
        private global::System.Int32 _value;

        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        internal struct EventDataUnionFourTail
        {
            private global::System.Int16 _part;
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct _EVENT_DESCRIPTOR
{
    private global::System.Int64 __l1;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
    private global::System.Int64 ExceptionRecord;
}

/// <summary>
/// 16 bytes with only the leading 4-byte Data1 named. __s_GUID below has the identical layout but
/// is a separate type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _GUID
{
    private global::System.Int32 Data1;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[UnsafeValueType]
internal struct _IMAGE_DOS_HEADER
{
    private global::System.Int16 e_magic;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _Mbstatet
{
    private global::System.Int32 _Wchar;
}

/// <summary>
/// The wide variant _OSVERSIONINFOEXW is 128 bytes larger (284 against 156). Both name only the
/// leading Int32 size field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 156)]
[NativeCppClass]
[UnsafeValueType]
internal struct _OSVERSIONINFOEXA
{
    private global::System.Int32 dwOSVersionInfoSize;
}

[StructLayout(LayoutKind.Sequential, Size = 284)]
[NativeCppClass]
[UnsafeValueType]
internal struct _OSVERSIONINFOEXW
{
    private global::System.Int32 dwOSVersionInfoSize;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct _SECURITY_ATTRIBUTES
{
    private global::System.Int64 lpSecurityDescriptor;
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V3
{
    private global::System.Int64 Pool;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct __crt_locale_data_public
{
    private global::System.Int64 _locale_pctype;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct __crt_locale_pointers
{
    private global::System.Int64 locinfo;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct __s_GUID
{
    private global::System.Int32 Data1;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct __std_exception_data
{
    private global::System.Int64 _What;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct __std_type_info_data
{
    private global::System.Int64 _UndecoratedName;
}

/// <summary>
/// 8 bytes holding one 64-bit m_Data. The nested 24-byte Data_t is a separate type and is not
/// stored inline.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct _bstr_t
{
    private global::System.Int64 m_Data;

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct Data_t
    {
        private global::System.Int64 m_wstr;
    }
}

/// <summary>
/// 32 bytes led by a 64-bit m_pInfo. Like every field in these blocks it is private and never read
/// or written from managed code.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _com_error
{
    private global::System.Int64 m_pInfo;
}
