/*
 * Identifies a connection by string id, with an optional ExtAppUid and an optional user id.
 */
using System;

namespace Cyleno.Reporter.Shared.Notifications
{
    public class Connection
    {
        public string Id { get; set; }
        public Guid? ExtAppUid { get; set; }
        public int? UserId { get; set; }
    }
}
