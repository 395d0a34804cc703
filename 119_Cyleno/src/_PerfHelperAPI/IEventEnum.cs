/*
 * Forward-only event cursor in the MoveNext and Current pattern; read Current after MoveNext
 * returns true.
 */
using System;
using System.Runtime.InteropServices;

namespace _PerfHelperAPI
{
    [Guid("2F45DC65-032E-46a4-AD81-D7B1AEE91E6D")]
    public interface IEventEnum
    {
        [DispId(2)]
        bool MoveNext();

        [DispId(3)]
        IEvent Current { get; }
    }
}
