/*
 * Builds the X.500 subject names for root, agent and encryption certificates, and reads an agent
 * instance ID back out of a subject. Root and encryption subjects are identical: the company name
 * fills CN, O and OU, with no locality. Agent subjects carry only a CN holding the instance ID's
 * value.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Certificates.X509Extensions;

namespace MelneRio.Agent.Security.Certificates;

internal static class CertificateSubjects
{
    #region public methods

    internal static X500DistinguishedName CreateRootCertificateSubject(string companyName)
    {
        return CreateDistinguishedName([companyName], companyName, companyName, null);
    }

    internal static X500DistinguishedName CreateAgentCertificateSubject(AgentInstanceId agentInstanceId)
    {
        return CreateDistinguishedName([agentInstanceId.Value.ToString()], null, null, null);
    }

    internal static X500DistinguishedName CreateEncryptionCertificateSubject(string companyName)
    {
        return CreateDistinguishedName([companyName], companyName, companyName, null);
    }

    internal static AgentInstanceId ParseAgentInfo(X500DistinguishedName dn)
    {
        // Only the first common name is tried; a subject with no CN, or whose first CN does not
        // parse, leaves id null and reaches the throw below.
        var subject = CertificateSubject.CreateFromDistinguishedName(dn);
        var id = subject.CommonNames is { Length: > 0 }
            ? AgentInstanceId.TryParse(subject.CommonNames[0])
            : null;

        return id ?? throw new Exception("Failed to perform the operation. The certificate does " +
            "not contain Cyleno Analytics service instance ID.");
    }

    #endregion

    #region private methods

    private static X500DistinguishedName CreateDistinguishedName(string[] commonNames, string organizationName,
        string organizationalUnit, string locality)
    {
        var certificateSubject = new CertificateSubject(
            commonNames: commonNames,
            organizationNames: ToStringArray(organizationName),
            organizationalUnits: ToStringArray(organizationalUnit),
            localities: ToStringArray(locality));

        return certificateSubject.CreateDistinguishedName();
    }

    private static string[] ToStringArray(string str)
    {
        // A null input becomes a null array, so CertificateSubject adds no attribute of that kind.
        return str is not null ? [str] : null;
    }

    #endregion
}
