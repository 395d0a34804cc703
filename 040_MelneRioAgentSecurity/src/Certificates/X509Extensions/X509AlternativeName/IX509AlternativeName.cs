/*
 * Each alternative name adds itself to a SubjectAlternativeNameBuilder passed to Accept.
 */
using System.Security.Cryptography.X509Certificates;

namespace MelneRio.Agent.Security.Certificates.X509Extensions.X509AlternativeName;

interface IX509AlternativeName
{
    void Accept(SubjectAlternativeNameBuilder builder);
}
