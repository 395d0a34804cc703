using System;
using System.Runtime.InteropServices;
using MelneRio.DataProvider.Api.EntityInterfaces;

namespace MelneRio.DataProvider.Api
{
    /// <summary>
    /// Adds EvteTo-only operations on top of IService; IService members stay first in the vtable.
    /// </summary>
    [ComVisible(true)]
    [Guid("A7132304-35D9-4EED-8440-C25E1E56D4BD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEvtetoService : IService
    {
        IAlarmManager AlarmManager { get; }
        void EnsureConnected();
        /// <summary>
        /// Takes a raw native handle, so the caller owns it and must keep it valid while the
        /// service may wait on it.
        /// </summary>
        void SetCancelWaithandle(IntPtr i_Handle);
        void CheckAndRestorePerfConnection();
        void CheckAndRestoreEventConnection();
        void ResetEventConnection();
        void TestSecondarySslCerts();
        void TestSsoLogin();
    }
}
