/*
 * Serializable enum with the same four values as the BusinessView one; its last name differs in
 * case, ViObject versus VIObject.
 */
using System;

namespace DBReporter.DataObjects;

[Serializable]
public enum TreeItemTypes
{
    Category,
    Group,
    VirtualMachine,
    ViObject
}
