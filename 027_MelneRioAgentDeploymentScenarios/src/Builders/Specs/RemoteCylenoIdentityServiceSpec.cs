/*
 * Holds a remote service address, a thumbprint string and a credentials spec as one immutable
 * record that is compared by value.
 */
using System.Security.Cryptography.X509Certificates;
using MelneRio.Agent.Deployment.Scenarios.Primitives;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

public record RemoteCylenoIdentityServiceSpec(string Address,
    string CertificateThumbprint,
    UserPasswordCredentialsSpec Credentials);
