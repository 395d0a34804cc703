/*
 * Pairs descriptive text with a Version. ToString prints "N/A" in place of text that EmptyToNull
 * maps to null, so such text with version 1.2 prints as "N/A 1.2".
 */
using System;
using Collector.ExtPlatform.Extensions;

namespace Collector.ExtPlatform.Models;

public class ExpVersion
{
    public string About { get; set; }
    public Version Version { get; set; }

    public override string ToString()
    {
        return $"{About.EmptyToNull() ?? "N/A"} {Version}";
    }
}
