using Evteto.Calderex.Vim;

namespace Cyleno.Visoap.Performance
{
    /// <summary>
    /// Connects a counter id and name to the caldeRex counter description. The rollup type in that
    /// description drives how samples are spread out.
    /// </summary>
    public class CounterInfo
    {
        protected _PerfHelperAPI.CounterId m_Id;
        protected string m_Name;
        protected PerfCounterInfo m_VimInfo;
        internal CounterInfo(_PerfHelperAPI.CounterId i_Id,
            string i_Name,
            PerfCounterInfo i_VimInfo)
        {
            m_Id = i_Id;
            m_Name = i_Name;
            m_VimInfo = i_VimInfo;
        }

        public _PerfHelperAPI.CounterId ID
        {
            get { return m_Id; }
        }


        public string Name
        {
            get { return m_Name; }
        }

        public PerfCounterInfo VimInfo
        {
            get { return m_VimInfo; }
        }
    }
}
