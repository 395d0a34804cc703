/*
 * Flags for principal kinds, so 3 means User and Group together.
 */
using System;
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos
{
    [Flags]
    public enum PrincipalType
    {
        User = 1,
        Group = 2
    }
}
