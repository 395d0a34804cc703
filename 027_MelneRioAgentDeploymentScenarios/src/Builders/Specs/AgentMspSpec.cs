/*
 * Pairs an MSP package path with the manifest verification settings applied to it.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

public record class AgentMspSpec(string PathToMspPackage, CylenoSentryManifestVerificationSpec SignatureVerification);
