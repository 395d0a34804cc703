/*
 * ResourceAllocation copies a server ResourceAllocationInfo into a read-only snapshot exposed
 * through IRpResourceAllocation, translating the server's share-level enum into the library's own
 * SharesLevel.
 */
using System;

using _PerfHelperAPI;

using Exception = System.Exception;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
    public class ResourceAllocation : IRpResourceAllocation
    {
        protected int m_Shares;
        protected _PerfHelperAPI.SharesLevel m_SharesLevel;
        protected bool m_ExpReservation;
        protected long m_Limit;
        protected long m_Reservation;

        /// <summary>
        /// Values are read once here; the getters return these copies and never consult i_Source
        /// again.
        /// </summary>
        public ResourceAllocation( ResourceAllocationInfo i_Source )
        {
            // The share count comes from the nested shares object, which also supplies the level
            // mapped below.
            m_Shares = i_Source.shares.shares ;
            m_Reservation = i_Source.reservation ;
            m_ExpReservation = i_Source.expandableReservation ;
            m_Limit = i_Source.limit ;
            // custom, high, low and normal map one to one; any other level becomes Unknown rather
            // than throwing.
            switch ( i_Source.shares.level ) {
            case Evteto.Calderex.Vim.SharesLevel.custom:
                m_SharesLevel = _PerfHelperAPI.SharesLevel.Custom;
                break;
            case Evteto.Calderex.Vim.SharesLevel.high:
                m_SharesLevel = _PerfHelperAPI.SharesLevel.High;
                break;
            case Evteto.Calderex.Vim.SharesLevel.low:
                m_SharesLevel = _PerfHelperAPI.SharesLevel.Low;
                break;
            case Evteto.Calderex.Vim.SharesLevel.normal:
                m_SharesLevel = _PerfHelperAPI.SharesLevel.Normal;
                break;
            default:
                m_SharesLevel = _PerfHelperAPI.SharesLevel.Unknown;
                break;
            }
        }

        /// <summary>
        /// Reservation and Limit are passed through unchanged, with no unit conversion.
        /// </summary>
        public long Reservation
        {
            get
            {
                return m_Reservation;
            }
        }

        public long Limit
        {
            get
            {
                return m_Limit;
            }
        }

        public bool IsExpandableReservation
        {
            get
            {
                return m_ExpReservation;
            }
        }

        public _PerfHelperAPI.SharesLevel SharesLevel
        {
            get
            {
                return m_SharesLevel;
            }
        }

        public int Shares
        {
            get
            {
                return m_Shares;
            }
        }
    }
}
