/*
 * Wraps a single formatted grouping key and, when compared with another key, yields a group header
 * for it only if the two keys differ.
 */
using System;
using System.Collections.Generic;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public readonly record struct GroupIteratorLayer1 (string Group1): IGroupIterator<GroupIteratorLayer1>
{
    public IEnumerable<IGroupData> EnumerateGroups(GroupIteratorLayer1 iterator)
    {
        // The comparison uses invariant culture rules, and equal keys yield nothing.
        if (!string.Equals(Group1, iterator.Group1, StringComparison.InvariantCulture))
            yield return new GroupData(GroupDataType.Group, Group1);
    }
}
