/*
 * Flags set for user state in which None, at 0, is the only named value.
 */
using Newtonsoft.Json;
using Cyleno.Reporter.Shared.Converters;
using Cyleno.Reporter.Shared.UserState;
using System;

namespace Cyleno.Reporter.Shared.Enums
{
    [Flags]
    public enum UserStateFlags
    {
        None = 0,
    }
}
