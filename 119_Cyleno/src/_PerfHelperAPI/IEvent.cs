/*
 * Read-only COM view of one event, with fixed dispatch ids in ranges: 1–5 for identity and origin,
 * 101–108 for description text in raw and formatted forms, and 201 for the affected entity.
 * Late-bound callers reach members by these ids, so changing a DispId changes what they get.
 * Events are obtained by enumerating an IEventEnum.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("6D00AB23-409D-46b1-947E-648C3ADF18CD")]
    public interface IEvent
    {
        #region Properties
        [DispId(1)]
        long Id { get; }

        [DispId(2)]
        string Category { get; }

        [DispId(3)]
        DateTime CreatedTime { get; }

        [DispId(4)]
        string TypeEvent { get; }

        [DispId(5)]
        string InitiatedBy { get; }

        [DispId(101)]
        string NotFormattedOnVmDesc { get; }

        [DispId(102)]
        string NotFormattedOnHostDesc { get; }

        [DispId(103)]
        string NotFormattedOnDatacenterDesc { get; }

        [DispId(104)]
        string NotFormattedOnCompResDesc { get; }

        [DispId(105)]
        string NotFormattedFullDesc { get; }

        [DispId(106)]
        string FormattedFullDesc { get; }

        [DispId(107)]
        string[] NotFormattedSubstrings { get; }

        [DispId(108)]
        string[] FormattedSubstrings { get; }

        [DispId(201)]
        IMoRef Entity { get; }
        #endregion
    }
}
