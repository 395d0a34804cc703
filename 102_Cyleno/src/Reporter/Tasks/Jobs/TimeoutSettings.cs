/*
 * Supplies two job timeouts in minutes. Each getter returns the configured ReporterSettings value
 * when its Count is nonzero. Otherwise it opens a database context, reads the first
 * CommonServerSettings row and derives a default from AdvancedScalability. Nothing is cached, so
 * every read while the setting is zero queries the database again.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SelvoVio;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Tasks.Jobs
{
   public static class TimeoutSettings
   {
      public static TimeSpanMinutes JobServerTimeoutMinutes
      {
         get
         {
            TimeSpanMinutes timeSpanMinutes = ReporterSettings.JobServerTimeoutMinutes;
            if (timeSpanMinutes.Count == 0)
            {
               // The context exists only for this single lookup and is disposed when the using
               // block ends.
               using (ReporterDbContext reporterDbContext = new ReporterDbContext(DbPriority.Real, (DbContextOptions<ReporterDbContext>)null))
               {
                  CommonServerSettings commonServerSettings = reporterDbContext.CommonServerSettings.FirstOrDefault<CommonServerSettings>();
                  // With a row whose AdvancedScalability is 0, this gives 6 * 60 = 360 minutes.
                  // Any other value, or no row at all, gives 10 * 60 = 600 minutes.
                  timeSpanMinutes = new TimeSpanMinutes((commonServerSettings != null && commonServerSettings.AdvancedScalability == 0 ? 6 : 10) * 60);
               }
            }
            else
               return ReporterSettings.JobServerTimeoutMinutes;
            return timeSpanMinutes;
         }
      }

      public static TimeSpanMinutes JobAggregateTimeoutMinutes
      {
         get
         {
            TimeSpanMinutes timeSpanMinutes = ReporterSettings.JobAggregateTimeoutMinutes;
            if (timeSpanMinutes.Count == 0)
            {
               using (ReporterDbContext reporterDbContext = new ReporterDbContext(DbPriority.Real, (DbContextOptions<ReporterDbContext>)null))
               {
                  CommonServerSettings commonServerSettings = reporterDbContext.CommonServerSettings.FirstOrDefault<CommonServerSettings>();
                  // The same rule with larger hours: 8 * 60 = 480 minutes for AdvancedScalability
                  // 0, otherwise 12 * 60 = 720 minutes.
                  timeSpanMinutes = new TimeSpanMinutes((commonServerSettings != null && commonServerSettings.AdvancedScalability == 0 ? 8 : 12) * 60);
               }
            }
            else
               return ReporterSettings.JobAggregateTimeoutMinutes;
            return timeSpanMinutes;
         }
      }
   }
}
