/*
 * Host contract with settable name, key, ID and a byte CPU count of at most 255.
 */
using System;

namespace DBReporter.DataObjects;

public interface ILicensedHost
{
    string Name { get; set; }
    string ObjectKey { get; set; }
    byte CPUCount { get; set; }
    Int32 ID { get; set; }
}
