/*
 * Combines member-free marker types, more repeatable assembly attributes and disposal helpers
 * around unmanaged memory. UnmanagedStringHolder copies a string into unmanaged memory and writes
 * the copy's address to the caller. UnmanagedHandle hands its stored pointer to a Module1 routine
 * when disposed. marshal_context keeps a list of such objects and disposes them in insertion order
 * when it is disposed itself. Both helpers derive from context_node_base and share its static
 * flag.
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

namespace vc.cppcli.attributes.k
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}

namespace vc.cppcli.modopts
{
    /// <summary>
    /// These classes have no members, so they serve only where a type is needed, never to hold
    /// data.
    /// </summary>
    internal class IsChar8_t
    {
    }
    internal class IsChar16_t
    {
    }
    internal class IsChar32_t
    {
    }
    internal class ThisPointer
    {
    }
}

namespace msclr.interop
{
    internal class context_node_base
    {
        /// <summary>
        /// Public, static and writable: one value for the whole AppDomain, shared by every derived
        /// class.
        /// </summary>
        static public global::System.Boolean _Needs_Context = true;
    }

    internal class UnmanagedHandle : context_node_base, global::System.IDisposable
    {
        private unsafe global::System.SByte* _ptr;

        unsafe private void _DtorCleanup()
        {
            global::Module1.aiw((void*)this._ptr);
            global::System.GC.KeepAlive(this);
        }

        unsafe private void _FinalizerCleanup()
        {
            global::Module1.aiw((void*)this._ptr);
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches pass _ptr to Module1.aiw: false goes through _FinalizerCleanup and true
        /// calls it directly, so aiw receives the pointer on either path.
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] global::System.Boolean disposing)
        {
            if (disposing == false)
            {
                _FinalizerCleanup();
                return;
            }

            global::Module1.aiw((void*)this._ptr);
            global::System.GC.KeepAlive(this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }

    internal partial class UnmanagedStringHolder : context_node_base, global::System.IDisposable
    {
        private global::System.IntPtr _ip;

        /// <summary>
        /// StringToHGlobalUni allocates a null-terminated UTF-16 copy in unmanaged memory, and its
        /// address is written through _to_object, which must point to writable storage. A null
        /// string gives a zero pointer.
        /// </summary>
        unsafe public UnmanagedStringHolder(global::System.Char** _to_object, global::System.String _from_object)
        {
            this._ip = global::System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (global::System.Char*)this._ip.ToPointer();

            global::System.GC.KeepAlive(this);
            return;
        }

        private void _FinalizerCleanup()
        {
            this._DtorCleanup();
        }

        /// <summary>
        /// Either value of disposing leads to the same _DtorCleanup call.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] global::System.Boolean disposing)
        {
            if (disposing == false)
            {
                _DtorCleanup();
                return;
            }
            _DtorCleanup();
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }

    internal class marshal_context : global::System.IDisposable
    {
        internal readonly global::System.Collections.Generic.LinkedList<global::System.Object> _clean_up_list = new global::System.Collections.Generic.LinkedList<global::System.Object>();

        private void _DtorCleanup()
        {
            // Walks from first to last: for [holder A, a string, holder B] it disposes A, skips
            // the string, then disposes B. An exception from one Dispose ends the walk, and later
            // items stay undisposed.
            foreach (global::System.Object clean_item in this._clean_up_list)
            {
                global::System.IDisposable? disposable = (clean_item as global::System.IDisposable);
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return;
        }

        /// <summary>
        /// Only the disposing path cleans up; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] global::System.Boolean disposing)
        {
            if (disposing)
            {
                {
                    _DtorCleanup();
                    return;
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
