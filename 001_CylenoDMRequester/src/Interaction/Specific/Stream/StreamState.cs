/*
 * The stages a provided stream can be in, with Unknown as the zero default.
 */
namespace Cyleno.DM.Requester.Interaction.Specific.Stream;

    public enum StreamState
    {
        Unknown,
        Requesting,
        Provided,
        Revoked,
    }
