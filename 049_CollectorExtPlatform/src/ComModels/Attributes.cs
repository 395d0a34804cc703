/*
 * Defines two marker attributes that apply only to properties and carry no data; their meaning
 * comes from the code that looks for them.
 */
using System;

namespace Collector.ExtPlatform.ComModels
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RecordKeyAttribute : Attribute
    {
        public RecordKeyAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RecordFieldAttribute : Attribute
    {
        public RecordFieldAttribute()
        {
        }
    }
}
