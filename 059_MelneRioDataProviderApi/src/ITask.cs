/*
 * Handle on an operation that is itself an IMoRef: poll State or IsFinished, or block with
 * WaitForFinished given a timeout in seconds; Result is an object, which COM interop marshals as a
 * VARIANT.
 */
using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.Api
{
    [ComVisible(true)]
    [Guid("BF52F42F-D733-43ae-BB03-DB0A9A8BFB2A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITask :
        IMoRef
    {
        TaskState State { get; }
        Object Result { get; }
        bool IsCancellable { get; }
        IMoRef Entity { get; }

        void WaitForFinished(int secTimeout);
        bool IsFinished { get; }
        void Cancel();

        void Reload();
    }
}
