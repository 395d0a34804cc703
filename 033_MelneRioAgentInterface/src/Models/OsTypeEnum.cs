/*
 * Flag set of operating systems; Windows | Linux gives 3, and zero names none.
 */
using System;

namespace MelneRio.Agent.Interface.Models;

[Flags]
public enum OsTypeEnum
{
    Windows = 1,
    Linux = 2,
}
