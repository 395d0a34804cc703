/*
 * Immutable record describing how to install one extra component, with its version floor and
 * signature check.
 */
using System;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

/// <summary>
/// Record equality compares InstallerArguments by array reference, not by its contents.
/// </summary>
public record class AdditionalComponentInstallationSpec(
    string ComponentName,
    Version MinimalRequiredVersion,
    string PathToInstaller,
    string TargetDirectory,
    string[] InstallerArguments,
    FileSignatureVerificationSpec SignatureVerification);
