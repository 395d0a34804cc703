/*
 * Allocation for one resource: reservation, limit and expandable flag; Shares gives the share
 * count and SharesLevel the named level.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("04BCA100-7ADC-4046-B2A1-F067B4961FF4")]
    public interface IRpResourceAllocation
    {
        long Reservation { get; }
        long Limit { get; }
        bool IsExpandableReservation { get; }
        SharesLevel SharesLevel { get; }
        int Shares { get; }
    }
}
