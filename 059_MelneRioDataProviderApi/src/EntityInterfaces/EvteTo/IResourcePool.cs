using System.Runtime.InteropServices;

using MelneRio.Enums.CaldeRex;

namespace MelneRio.DataProvider.Api.EntityInterfaces.EvteTo
{
    /// <summary>
    /// Resource pool entity.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("450EF2D5-74E1-4fee-9EF8-BA46A07DCF11")]
    public interface IResourcePool : IMoRef, IObjectPermissions
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Parent.
        /// </summary>
        IMoRef Parent { get; }

        /// <summary>
        /// CPU allocation.
        /// </summary>
        IRpResourceAllocation CpuAllocation { get; }

        /// <summary>
        /// Memory allocation.
        /// </summary>
        IRpResourceAllocation MemoryAllocation { get; }

        /// <summary>
        /// CPU usage.
        /// </summary>
        IRpResourceUsage CpuUsage { get; }

        /// <summary>
        /// Memory usage.
        /// </summary>
        IRpResourceUsage MemoryUsage { get; }
    }

    /// <summary>
    /// Resource pool resource allocation.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("04BCA100-7ADC-4046-B2A1-F067B4961FF4")]
    public interface IRpResourceAllocation
    {
        /// <summary>
        /// Reservation.
        /// </summary>
        long Reservation { get; }

        /// <summary>
        /// Limit.
        /// </summary>
        long Limit { get; }

        /// <summary>
        /// Is expandable reservation.
        /// </summary>
        bool IsExpandableReservation { get; }

        /// <summary>
        /// Shares level.
        /// </summary>
        SharesLevel SharesLevel { get; }

        /// <summary>
        /// Shares.
        /// </summary>
        int Shares { get; }
    }

    /// <summary>
    /// Resource pool resource usage.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8D965877-AE84-4797-AD3B-6BD7DFA15343")]
    public interface IRpResourceUsage
    {
        /// <summary>
        /// Unreserved for pool.
        /// </summary>
        long UnreservedForPool { get; }

        /// <summary>
        /// Usage.
        /// </summary>
        long Usage { get; }
    }
}
