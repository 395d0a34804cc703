/*
 * Provides an assembly-level attribute with a single string argument that may appear several times
 * on one assembly.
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
using System.Runtime.InteropServices.ObjectiveC;
using System.Runtime.Versioning;

namespace vc.cppcli.attributes.f
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        /// <summary>
        /// An empty body means the instance carries no state. The argument exists only in metadata,
        /// where CustomAttributeData can read it.
        /// </summary>
        public CppInlineNamespaceAttribute(string name)
        {
        }
    }
}
