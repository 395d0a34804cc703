using System;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

/// <summary>
/// An account as user name and password.
/// </summary>
public record UserPasswordCredentialsSpec(string User, string Password);

/// <summary>
/// A Cyleno Sentry manifest to check a package against, and the error to report when the check fails.
/// </summary>
public record CylenoSentryManifestVerificationSpec(string PathToManifest, string ErrorMessage);

/// <summary>
/// The updater service: its address, the thumbprint of its certificate (null for the local one) and how often its
/// session is polled.
/// </summary>
public class CylenoUpdaterServiceSpec
{
    public CylenoUpdaterServiceSpec(string address, string? certificateThumbprint, TimeSpan sessionPollingInterval)
    {
        Address = address;
        CertificateThumbprint = certificateThumbprint;
        SessionPollingInterval = sessionPollingInterval;
    }

    public string Address { get; }

    public string? CertificateThumbprint { get; }

    public TimeSpan SessionPollingInterval { get; }
}
