/*
 * Formats an X509Chain and the SSL policy errors from a certificate check into multi-line
 * diagnostic text, listing each chain status as its flag followed by its trimmed status
 * information.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Certificates.X509Extensions;

public static class X509ChainExtensions
{
    public static string GetCertificateSummaryInfo(this X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        var builder = new StringBuilder();
        builder.AppendLine("Certificate summary information:");
        builder.Append("  Certificate errors      :").AppendLine(sslPolicyErrors.ToString());
        builder.AppendLine("  Certificate chain errors:");
        foreach (var status in chain.ChainStatus)
        {
            // A null StatusInformation formats as empty parentheses.
            builder.AppendFormat("    {0} ({1})", status.Status, status.StatusInformation?.Trim());
        }
        return builder.ToString();
    }
}
