/*
 * SAML token confirmation method: BEARER is 0 and HOLDER_OF_KEY is 1.
 */
namespace evteto.vapi.util.security
{
    public enum SamlTokenConfirmationType
    {
        BEARER = 0,
        HOLDER_OF_KEY
    }
}
