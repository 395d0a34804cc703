/*
 * Abstract Access issue about a server certificate. Subclasses supply the host name and port, the
 * X509Certificate itself and the SslPolicyErrors flags found for it.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Cyleno.DM.Requester.Issues.Target;


public abstract class UntrustedCertificate: Access
   {     public abstract string Hostname
          {  get;
             
          }

         public abstract ushort Port
          {  get;
             
          }

         public abstract X509Certificate Certificate
          {  get;
             
          }

         public abstract SslPolicyErrors Errors
          {  get;
             
          }

      protected UntrustedCertificate()
         { }
   }
