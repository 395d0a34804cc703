/*
 * Organization kinds: Office365 is 1, OnPremises 2, Hybrid 3 and Unknown -1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365OrganizationType
    {
        Unknown = -1,
        Office365 = 1,
        OnPremises,
        Hybrid,
    }
}
