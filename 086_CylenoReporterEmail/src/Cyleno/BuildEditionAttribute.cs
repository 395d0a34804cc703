/*
 * Assembly-level attribute storing a build edition string set at construction.
 */
using System;

namespace Cyleno;

[AttributeUsage(AttributeTargets.Assembly)]
public class BuildEditionAttribute : Attribute
{
    public string Edition { get; }

    public BuildEditionAttribute(string edition)
    {
        Edition = edition;
    }
}
