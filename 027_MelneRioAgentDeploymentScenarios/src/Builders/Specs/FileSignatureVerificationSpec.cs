/*
 * Holds trusted thumbprints, an integer RevocationOffline value and an optional VerificationError
 * string.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs
{
    public record FileSignatureVerificationSpec(
        string[] TrustedThumbprints,
        int RevocationOffline,
        string? VerificationError);
}
