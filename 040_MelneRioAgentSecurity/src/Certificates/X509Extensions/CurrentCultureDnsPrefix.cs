/*
 * Works out once, at type initialization, the text that X509Extension.Format puts before a DNS
 * entry in a subject alternative name extension. It formats an extension whose DNS name is a
 * random GUID and keeps everything before the GUID; for example, output "DNS Name=<guid>" gives
 * "DNS Name=".
 */
using System;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Security.Certificates.X509Extensions;
using MelneRio.Agent.Security.Certificates.X509Extensions.X509AlternativeName;

namespace MelneRio.Agent.Security.Certificates.X509Extensions;

public static class CurrentCultureDnsPrefix
{
    public static string Value { get; }

    static CurrentCultureDnsPrefix()
    {
        var guid = Guid.NewGuid().ToString();
        var altName = new X509AlternativeNameCollection();
        altName.Add(new X509AlternativeDnsName(guid));

        var extension = altName.ToX509Extension();
        var all = extension.Format(false);
        var idx = all.IndexOf(guid, StringComparison.CurrentCulture);
        Value = all[..idx];
    }
}
