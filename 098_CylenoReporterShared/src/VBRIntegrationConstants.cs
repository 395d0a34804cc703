/*
 * Report-pack identifiers kept in two forms: const GUID strings, usable wherever a compile-time
 * constant is required such as attribute arguments or switch cases, and the same values parsed
 * into Guid instances in CrossAppReportPacks.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared;

public class VBRIntegrationConstants
{
    public const string CylenoBackupAgents = "96dfb7af-bc10-4855-99db-4d864c3a94bc";
    public const string CylenoBackupAssessment = "69bb1e67-e3c0-49e4-97d5-c1e3350fefd8";
    public const string CylenoBackupBilling = "beacd85a-3b18-4f45-a4e8-42894b0780b0";
    public const string CylenoBackupCapacityPlanning = "d476e712-2e6c-4048-9f84-72fe152de92c";
    public const string CylenoBackupForMicrosoft365 = "4361fb67-628a-423b-8f96-bf40c887670f";
    public const string CylenoBackupForNutanixAhv = "95d4b170-5892-4861-ae3a-11e9afd0af21";
    public const string CylenoBackupForPublicClouds = "766682f3-1aca-4915-b099-ddeebeaea363";
    public const string CylenoBackupMonitoring = "607a8ccf-61d3-4dfc-9207-de4da70539c1";
    public const string CylenoBackupOverview = "9541ef3c-a28e-4c57-bb31-7020299f418d";
    public const string CylenoBackupTapeReports = "66004f7b-056b-4cf7-9644-e5b5d0e3afff";

    /// <summary>
    /// Parses each of the ten constants above once at type initialization, where a malformed string
    /// would throw; Guid equality compares values, so the lowercase text matches the same GUID
    /// written in any case.
    /// </summary>
    public static readonly IReadOnlyCollection<Guid> CrossAppReportPacks =
    [
        Guid.Parse(CylenoBackupAgents),
        Guid.Parse(CylenoBackupAssessment),
        Guid.Parse(CylenoBackupBilling),
        Guid.Parse(CylenoBackupCapacityPlanning),
        Guid.Parse(CylenoBackupForMicrosoft365),
        Guid.Parse(CylenoBackupForNutanixAhv),
        Guid.Parse(CylenoBackupForPublicClouds),
        Guid.Parse(CylenoBackupMonitoring),
        Guid.Parse(CylenoBackupOverview),
        Guid.Parse(CylenoBackupTapeReports)
    ];
}
