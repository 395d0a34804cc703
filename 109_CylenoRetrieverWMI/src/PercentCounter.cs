/*
 * Converts raw progress points into percent steps of Total (100 by default) and passes them, with
 * a message, to optional progress or warning handlers that can ask for cancellation.
 */
using System;

namespace Cyleno.Retriever.WMI
{
  public class PercentCounter
  {
    private int _points;
    private int _total = 100;
    private int _percentCompleted;

    public PercentCounter()
    {
      Reset();
    }

    public int Total
    {
      get { return _total; }
      set { _total = value; }
    }

    public int Points
    {
      get { return _points; }
    }

    public void AppendTotal(int appendPoints)
    {
      // Rescales Total so the new points cover the remaining percent: at 50% completed, 20 points
      // give a Total of 20 + 20/50*50 = 40, and those 20 points later report 50%.
      if (appendPoints > 0)
        _total = appendPoints + (int) ((float) appendPoints/((float) (100 - _percentCompleted))*_percentCompleted);
    }

    public void Reset()
    {
      _total = 100;
      _points = 0;
    }

    private int A2P(int points)
    {
      // Integer division truncates: with Total 300, 5 points report 1 percent.
      int pointCounter = (points*100)/_total;
      _points += points;
      _percentCompleted += pointCounter;
      return pointCounter;
    }

    public SessionProgressEventHandler OnProgress;
    public SessionProgressEventHandler OnWarning;

    public void Progress(string message, int p, out bool cancel)
    {
      cancel = false;
      if (OnProgress == null)
        return;
      OnProgress(message, p > 0 ? A2P(p) : 0, out cancel);
    }

    public void Warning(string message, int p, out bool cancel)
    {
      cancel = false;
      if (OnWarning == null)
        return;
      OnWarning(message, p > 0 ? A2P(p) : 0, out cancel);
    }
  }
}
