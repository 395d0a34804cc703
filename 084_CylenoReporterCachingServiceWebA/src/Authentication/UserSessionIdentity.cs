using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication
{
   /// <summary>
   /// The identity a token is issued for: the reporter that logged on. It travels in the tokens as
   /// one claim.
   /// </summary>
   public class UserSessionIdentity
   {
      public const string ClaimType = "reporter_uid";

      public Guid ReporterUid { get; set; }

      public Claim ToClaim()
      {
         return new Claim(ClaimType, ReporterUid.ToString());
      }

      /// <summary>
      /// False when the claim is missing or its value is not a Guid.
      /// </summary>
      public static bool TryParse(IEnumerable<Claim> claims, out UserSessionIdentity identity)
      {
         identity = null;
         var claim = claims?.FirstOrDefault(c => c.Type == ClaimType);
         if (claim == null || !Guid.TryParse(claim.Value, out Guid reporterUid))
         {
            return false;
         }

         identity = new UserSessionIdentity { ReporterUid = reporterUid };
         return true;
      }
   }
}
