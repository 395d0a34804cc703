/*
 * Gathers alternative names in insertion order and turns them into a single subject alternative
 * name extension, with each name adding itself to a shared builder; Build(false) makes the
 * extension non-critical.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.X509Extensions.X509AlternativeName;

internal sealed class X509AlternativeNameCollection
{
    private readonly IList<IX509AlternativeName> _names = new List<IX509AlternativeName>();

    public void Add(IX509AlternativeName name)
    {
        _names.Add(name);
    }

    public X509Extension ToX509Extension()
    {
        var builder = new SubjectAlternativeNameBuilder();

        foreach (var item in _names)
        {
            item.Accept(builder);
        }

        var extension = builder.Build(false);
        return extension;
    }
}
