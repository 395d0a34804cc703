/*
 * COM contract to start and stop periodic garbage collection and report server mode.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Net
{
    [ComVisible(true)]
    [Guid("40FAEF3A-0A3B-4FEF-8E43-CEEC85B82AD0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INetGc
    {
        /// <summary>
        /// The interval is given in milliseconds.
        /// </summary>
        void Start(int intervalMs);

        void Stop();

        bool IsServerMode();
    }
}
