/*
 * Holds two Guid identifiers for a chart: Id and NameId.
 */
using System;

namespace MelneRio.Reporter.DocGen;

public class ChartParameters
{
    public Guid Id { get; set; }
    public Guid NameId { get; set; }
}
