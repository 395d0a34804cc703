/*
 * Holds the CN, O, OU and L values of a certificate subject and converts them to and from an
 * X500DistinguishedName. Building adds the common names, then organizations, organizational units
 * and localities, skipping any null array. Parsing groups single-valued RDNs by attribute OID and
 * keeps only these four kinds, each left null when absent.
 */
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using MelneRio.Agent.Interface.Models;
using System.Linq;

namespace MelneRio.Agent.Security.Certificates.X509Extensions;

internal readonly struct CertificateSubject
{
    /// <summary>
    /// Standard X.500 attribute type OIDs for common name, organization, organizational unit and
    /// locality.
    /// </summary>
    private const string CnOid = "2.5.4.3";
    private const string OOid = "2.5.4.10";
    private const string OuOid = "2.5.4.11";
    private const string LOid = "2.5.4.7";

    public CertificateSubject(string[] commonNames, string[] organizationNames, string[] organizationalUnits, string[] localities) 
    {
        CommonNames = commonNames;
        OrganizationNames = organizationNames;
        OrganizationalUnits = organizationalUnits;
        Localities = localities;
    }

    public string[] CommonNames { get; }

    public string[] OrganizationNames { get; }

    public string[] OrganizationalUnits { get; }

    public string[] Localities { get; }

    internal X500DistinguishedName CreateDistinguishedName()
    {
        var builder = new X500DistinguishedNameBuilder();
        CommonNames?.ForEach(cn => builder.AddCommonName(cn));
        OrganizationNames?.ForEach(o => builder.AddOrganizationName(o));
        OrganizationalUnits?.ForEach(ou => builder.AddOrganizationalUnitName(ou));
        if (Localities?.Any() == true)
        {
            Localities.ForEach(l => builder.AddLocalityName(l));
        }

        return builder.Build();
    }

    internal static CertificateSubject CreateFromDistinguishedName(X500DistinguishedName dn)
    {
        var result = new Dictionary<string, List<string>>();
        // Passing true enumerates in the order of the Name string rather than the encoded order,
        // which decides what CommonNames[0] holds when there are several CNs.
        foreach (var rd in dn.EnumerateRelativeDistinguishedNames(true))
        {
            // Multi-valued RDNs such as CN=a+O=b are skipped entirely, so none of their values
            // reach the result.
            if (!rd.HasMultipleElements)
            {
                var oid = rd.GetSingleElementType();
                if (!string.IsNullOrEmpty(oid.Value))
                {
                    // The list is created before the value is checked, so an attribute whose
                    // values are all null yields an empty array rather than null.
                    if (!result.TryGetValue(oid.Value, out var oidValues))
                    {
                        oidValues = new List<string>();
                        result.Add(oid.Value, oidValues);
                    }
                    var value = rd.GetSingleElementValue();
                    if (value is not null)
                    {
                        oidValues.Add(value);
                    }
                }
            }
        }
        return new CertificateSubject(
            commonNames: GetValueOrNull(result, CnOid),
            organizationNames: GetValueOrNull(result, OOid),
            organizationalUnits: GetValueOrNull(result, OuOid),
            localities: GetValueOrNull(result, LOid));
    }

    internal static string[] GetValueOrNull(Dictionary<string, List<string>> dictionary, string key)
    {
        // Copies the list into a new array; a key that was never seen gives null.
        return dictionary.TryGetValue(key, out var value) ? value.ToArray() : null;
    }
}
