/*
 * Holds a two-level formatted grouping key and yields the group headers that begin when it is
 * compared with another key. A change at the outer level also restarts the inner level.
 */
using System;
using System.Collections.Generic;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public readonly record struct GroupIteratorLayer2(string Group1, string Group2) : IGroupIterator<GroupIteratorLayer2>
{
    public IEnumerable<IGroupData> EnumerateGroups(GroupIteratorLayer2 iterator)
    {
        // For example, this key (A,X) against the argument (B,X) yields A and then X, even though
        // X itself is unchanged.
        if (!string.Equals(Group1, iterator.Group1, StringComparison.InvariantCulture))
        {
            yield return new GroupData(GroupDataType.Group, Group1);
            yield return new GroupData(GroupDataType.Group, Group2);
        }
        else if (!string.Equals(Group2, iterator.Group2, StringComparison.InvariantCulture))
            yield return new GroupData(GroupDataType.Group, Group2);
    }
}
