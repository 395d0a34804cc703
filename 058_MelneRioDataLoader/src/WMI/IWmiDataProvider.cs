/*
 * Declares a provider that runs WQL query strings, with an optional timeout, and reports two
 * Windows version checks.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.DataLoader.WMI;

public interface IWmiDataProvider
{
    IEnumerable<object> Invoke(string i_Wql);
    IEnumerable<object> Invoke(string i_Wql, TimeSpan i_Timeout);

    bool IsWin2012OrHigher { get; }
    bool IsWin2012R2OrHigher { get; }
}
