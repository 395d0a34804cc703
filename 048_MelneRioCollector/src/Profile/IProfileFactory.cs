/*
 * COM-visible factory that builds a profile object from a host name, user name, password and
 * deployment data, with the cancel handle passed as a raw IntPtr.
 */
using System;
using System.Runtime.InteropServices;


namespace MelneRio.Collector.Profile;

[ComVisible(true), Guid("E734BED4-C55A-4172-8159-7576AA90054F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IProfileFactory
{
    IObject CreateProfile(string hostname,
        string   username,
        string password, IDeploymentData deploymentData,
        IntPtr cancelHandle);
}
