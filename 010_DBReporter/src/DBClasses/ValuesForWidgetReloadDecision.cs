/*
 * Carries the latest triggered alarm ID and low performance sample timestamp; either may be null.
 */
using System;

namespace DBReporter.DBClasses
{
  public class ValuesForWidgetReloadDecision
  {
    public Nullable<long> LastTriggeredAlarmID { get; set; }
    public Nullable<DateTime> LastPerfSampleLowTimestamp { get; set; }

    public ValuesForWidgetReloadDecision()
    {

    }
  }
}
