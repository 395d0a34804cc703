/*
 * Holds one raw query value giving the database's current UTC time.
 */
using System;

namespace Cyleno.Reporter.Entities.KeylessRawModels
{
    public class DatabaseUtcNow
    {
        public DateTime DbUtcNow { get; set; }
    }
}
