/*
 * One hardware sensor: type, name, health state, a numeric Reading and the Units string it is
 * expressed in. Dispatch ids 1–5 fix how COM callers reach each member.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("AC8FA96B-8866-4a10-AD0A-02C1823E280F")]
    public interface IHsHardwareSensor
    {
        #region Properties
        [DispId(1)]
        string SensorType { get; }

        [DispId(2)]
        string Name { get; }

        [DispId(3)]
        HsHardwareSensorStates State { get; }

        [DispId(4)]
        double Reading { get; }

        [DispId(5)]
        string Units { get; }
        #endregion
    }
}
