/*
 * COM-visible contracts through which callers reach an agent's data-collection controller and the
 * VBR host it reports.
 */
using System.Runtime.InteropServices;
using MelneRio.Agent.DataCollectionService.Interface;

namespace MelneRio.Agent.Shell.DataCollectionService
{
    [ComVisible(true)]
    [Guid("45A0CB14-C0D7-486C-9B31-2F0A48EF3F29")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataCollectionServiceController
    {
        IVbrRegistrationInfo CollectVbrInfo();

        /// <summary>
        /// Hidden from COM, so COM clients see only CollectVbrInfo on this interface.
        /// </summary>
        [ComVisible(false)]
        IDataCollectionService Service { get; }
    }

    [ComVisible(true)]
    [Guid("E6FB9657-4FDA-4B89-A5D1-40604A95E0D4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVbrRegistrationInfo
    {
        string Host { get; }
    }
}
