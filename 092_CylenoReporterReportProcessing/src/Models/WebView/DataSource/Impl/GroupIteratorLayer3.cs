/*
 * Holds a three-level formatted grouping key and compares it with another key. It finds the first
 * level that differs and yields headers for that level and every level below it, outermost first.
 * Identical keys yield nothing.
 */
using System;
using System.Collections.Generic;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Interface;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.DataSource.Impl;

public readonly record struct GroupIteratorLayer3(string Group1, string Group2, string Group3) : IGroupIterator<GroupIteratorLayer3>
{
    public IEnumerable<IGroupData> EnumerateGroups(GroupIteratorLayer3 iterator)
    {
        // For example, this key (A,Y,1) against (A,X,1) skips this branch and yields Y and then 1
        // from the next one.
        if (!string.Equals(Group1, iterator.Group1, StringComparison.InvariantCulture))
        {
            yield return new GroupData(GroupDataType.Group, Group1);
            yield return new GroupData(GroupDataType.Group, Group2);
            yield return new GroupData(GroupDataType.Group, Group3);
        }
        else if (!string.Equals(Group2, iterator.Group2, StringComparison.InvariantCulture))
        {
            yield return new GroupData(GroupDataType.Group, Group2);
            yield return new GroupData(GroupDataType.Group, Group3);
        }
        else if (!string.Equals(Group3, iterator.Group3, StringComparison.InvariantCulture))
            yield return new GroupData(GroupDataType.Group, Group3);
    }
}
