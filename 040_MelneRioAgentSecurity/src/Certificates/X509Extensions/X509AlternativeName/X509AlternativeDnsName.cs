/*
 * One DNS entry of a subject alternative name; when visited by the builder it adds its name as a
 * DNS name.
 */
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.X509Extensions.X509AlternativeName;

internal class X509AlternativeDnsName : IX509AlternativeName
{
    private readonly string _dnsName;

    public X509AlternativeDnsName(string dnsName)
    {
        _dnsName = dnsName;
    }

    public void Accept(SubjectAlternativeNameBuilder builder)
    {
        builder.AddDnsName(_dnsName);
    }
}
