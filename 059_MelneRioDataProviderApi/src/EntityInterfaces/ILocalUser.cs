/*
 * Impersonated local user returned by the impersonate calls on the EvteTo and vCloud managers; it
 * is IDisposable and also has an explicit Logout.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api.EntityInterfaces
{
    [ComVisible(true)]
    [Guid("5F5211E8-D56D-4A4E-BF45-488894229780")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILocalUser :
        IDisposable
    {
        string Localname { get; }
        string Username { get; }
        string Domain { get; }
        string Password { get; }
        bool IsApplicable { get; }
        bool IsCollected { get; }

        void Logout();
    }
}
