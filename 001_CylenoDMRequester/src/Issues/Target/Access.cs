/*
 * Abstract Target issue, base of Denied, InvalidTransport, Unavailable and UntrustedCertificate.
 */
namespace Cyleno.DM.Requester.Issues.Target;


public abstract class Access: Target
   {   protected Access()
        { }
   }
