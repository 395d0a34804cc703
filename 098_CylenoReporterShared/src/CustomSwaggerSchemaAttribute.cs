/*
 * Attribute whose Name, when not blank, gives a type's display name.
 */
using System;

namespace Cyleno.Reporter.Shared
{
    public class CustomSwaggerSchemaAttribute: Attribute
    {
        public string Name { get; set; }
    }
}
