/*
 * Describes an identity as a name, an access token role and flags, a Sid, and an optional UserId
 * and ExtAppUid.
 */
using MelneRio.Enums;
using System;

namespace Cyleno.Reporter.Shared.Infos
{
    public class UserIdentity
    {
        public string Name { get; set; }
        public AccessTokenRole Role { get; set; }
        public int? UserId { get; set; }
        public string Sid { get; set; }
        public AccessTokenFlags TokenFlags { get; set; }
        public Guid? ExtAppUid { get; set; }
    }
}
