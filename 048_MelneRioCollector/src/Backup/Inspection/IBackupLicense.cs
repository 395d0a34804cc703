/*
 * Declares a product-version enumeration and a COM-visible licensing contract. The BpVersion
 * values rise strictly in declaration order, from 0 through 6500 up to 13000, so comparing two
 * versions by value gives the same order as the list. Bp95U3a (9531) sorts between Bp95U3 (9530)
 * and Bp95U4 (9540).
 */
using System;
using System.Runtime.InteropServices;

using MelneRio.Enums;


namespace MelneRio.Collector.Backup.Inspection;

internal enum BpVersion
{
    BpUndefined = 0,
    Bp65 = 6500,
    Bp70 = 7000,
    Bp75 = 7500,
    Bp80 = 8000,
    Bp90 = 9000,
    Bp90U1 = 9010,
    Bp90U2 = 9020,
    Bp95 = 9500,
    Bp95U1 = 9510,
    Bp95U2 = 9520,
    Bp95U3 = 9530,
    Bp95U3a = 9531,
    Bp95U4 = 9540,
    Bp100 = 10000,
    Bp10U1 = 10001,
    Bp110 = 11000,
    Bp11a = 11001,
    Bp11U1 = 11010,
    Bp120 = 12000,
    Bp12a = 12100,
    Bp130 = 13000
}

/// <summary>
/// Exposed to COM as an IUnknown-based interface under a fixed GUID. COM callers bind by member
/// order and signature, so reordering or changing these members breaks existing callers.
/// </summary>
[ComVisible(true), Guid("29F18FB6-84D3-4AA5-9F85-58CCE65518E3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IBackupLicense
{
    /// <summary>
    /// The compatibility result comes back through the out parameter isStrongCompatible, not
    /// through a return value.
    /// </summary>
    void CheckCompatibility(String tordeto, int vbr, bool vbrInCommunity, string tordetoPackage, string countersCollection, out bool isStrongCompatible);
    int CheckPackageCompatibility(bool allowRestrictions, SLicenseSection[] sections,
                                  bool isPerSocket, bool isPerInstance, bool isTordetoFree, String tordetoType, String tordetoPackage);

    SLicenseSection[] CreateLicenseSectionArray();

    /// <summary>
    /// The array is passed by ref, so the callee can replace it with a different array, for example
    /// a longer one that holds the appended section.
    /// </summary>
    void AppendLicenseSection(ref SLicenseSection[] sections, int package, int licenseType);
}

[ComVisible(true), Guid("8A11A7EC-1C54-48AD-9EB1-074202F73E2B")]
public struct SLicenseSection
{
    /// <summary>
    /// Both fields are marked not COM-visible, so the struct is visible to COM but neither field
    /// is.
    /// </summary>
    [ComVisible(false)]
    public BpLicenseSectionPackage Package;
    [ComVisible(false)]
    public BpLicenseSectionType Type;
}
