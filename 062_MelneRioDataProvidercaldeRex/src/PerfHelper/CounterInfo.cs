/*
 * Wraps one server performance counter description and builds a single dotted id from its group
 * key, name key and rollup type, which fills both string ids.
 */
using Vim = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public class CounterInfo
{
    public Vim::PerfCounterInfo VimInfo { get; }

    public string VimStringId { get; }

    public string CylenoStringId { get; }

    #region Constructor

    internal CounterInfo(Vim::PerfCounterInfo vimInfo)
    {
        VimInfo = vimInfo;
        CylenoStringId = VimStringId = $"{vimInfo.groupInfo.key}.{vimInfo.nameInfo.key}.{vimInfo.rollupType}";
    }

    #endregion
}
