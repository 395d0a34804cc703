/*
 * Assembly attribute that can be applied many times; its constructor takes a name but stores
 * nothing.
 */
using System;

namespace vc.cppcli.attributes.i;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
internal class CppInlineNamespaceAttribute : Attribute
{
	public CppInlineNamespaceAttribute(string name)
	{
	}
}
