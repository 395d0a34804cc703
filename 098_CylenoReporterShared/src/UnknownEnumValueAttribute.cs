/*
 * Marker attribute, carrying no data, that may be applied only to fields.
 */
using System;

namespace Cyleno.Reporter.Shared
{
    [AttributeUsage(AttributeTargets.Field)]
    public class UnknownEnumValueAttribute : Attribute
    {
    }
}
