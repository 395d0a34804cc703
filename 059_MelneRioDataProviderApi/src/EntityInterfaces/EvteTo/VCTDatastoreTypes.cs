/*
 * Datastore type, accessibility and cluster automation enums for COM; members take implicit values
 * in declaration order from Unknown = 0, so inserting a member renumbers every member after it.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    [ComVisible(true)]
    [Guid("9F92C223-2C12-4546-8098-C3DD1D5F5ED6")]
    public enum DsType
    {
        Unknown,
        VMFS,
        NFS,
        NAS,
        CIFS,
        VSAN,
        VVol,
        PMEM,

        /// <summary>
        /// vsan is an alias holding VSAN's value, so either spelling parses to the same number.
        /// </summary>
        vsan = VSAN
    }

    [ComVisible(true)]
    [Guid("5AAB454C-1CE0-41E4-A2A8-368D6B976387")]
    public enum DsAccessibleState
    {
        Unknown,
        Yes,
        No
    }

    [ComVisible(true)]
    [Guid("1689D3C3-C024-4C07-8126-89BB38673B84")]
    public enum DsClusterAutomationLevel
    {
        Unknown,
        FullyAutomated,
        Manual,
        Disabled
    }
}
