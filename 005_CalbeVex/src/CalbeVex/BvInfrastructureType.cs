/*
 * Byte codes for three infrastructure kinds: EvteTo 0, HyperV 1, Backup 2.
 */
using System;

namespace CalbeVex
{
    public enum BvInfrastructureType : Byte
    {
        EvteTo = 0,
        HyperV,
        Backup
    }
}
