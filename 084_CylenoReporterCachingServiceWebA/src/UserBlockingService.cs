/*
 * Throttles logins by counting failures per user name and per client address, in two dictionaries
 * guarded by one async lock. ProceedToLogin throws AuthenticationException while either count is
 * at its limit within its blocking period. FailedLoginAsync raises both counts, and
 * SuccessfulLoginAsync clears both. A background loop started in the constructor purges entries
 * whose last failure is older than their period. CExceptionHandlerAttribute maps the thrown
 * AuthenticationException to 401.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Authentication;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Logging;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class UserBlockingService : IUserBlockingService
   {
      /// <summary>
      /// A single counter: Count is the number of failures so far, and Last is the UTC time of the
      /// latest one, which restarts the blocking window.
      /// </summary>
      private class CLoginAttempt
      {
         public int Count { get; set; }
         public DateTime Last { get; set; }
      }

      private readonly CAsyncLock _lock;
      private readonly Dictionary<string, CLoginAttempt> _userLoginAttemtps;
      private readonly Dictionary<string, CLoginAttempt> _addressLoginAttemtps;
      private readonly IUserBlockingSettings _setting;

      public UserBlockingService(IUserBlockingSettings settings)
      {
         _lock = new CAsyncLock();
         _userLoginAttemtps = new Dictionary<string, CLoginAttempt>();
         _addressLoginAttemtps = new Dictionary<string, CLoginAttempt>();
         _setting = settings;

         // The cleanup loop never ends and is not awaited.
         Task.Run(Cleanup);
      }

      public async Task ProceedToLogin(string userName, string address)
      {
         TimeSpan timeToBlock = await GetBlockingTimeAsync(userName, address);
         if (timeToBlock > TimeSpan.Zero)
         {
            // The message shows the whole blocking period, not the time left: with a 15-minute
            // period it always says 00:15:00.
            throw new AuthenticationException(
              $"Your account has been locked out for {timeToBlock.Hours:D2}:{timeToBlock.Minutes:D2}:{timeToBlock.Seconds:D2} due to repeated failed log-in attempts.");
         }
      }

      public async Task SuccessfulLoginAsync(string userName, string address)
      {
         // delete counter
         LogLogin(userName, ActivityType.SuccessfulLogin);
         using (await _lock.EnterAsync())
         {
            // A success clears both counters, so failures from the same address under other user
            // names are reset too.
            _userLoginAttemtps.Remove(userName, out _);
            _addressLoginAttemtps.Remove(address, out _);
         }
      }

      public async Task FailedLoginAsync(string userName, string address)
      {
         // increase counter
         LogLogin(userName, ActivityType.FailedLogin);
         using (await _lock.EnterAsync())
         {
            // The old counter is incremented and copied into a new entry with a fresh Last. Two
            // prior failures become three, and the window restarts from now.
            if (_userLoginAttemtps.TryGetValue(userName, out var userCounter))
            {
               _userLoginAttemtps[userName] =
                  new CLoginAttempt
                  {
                     Count = ++userCounter.Count,
                     Last = DateTime.UtcNow
                  };
            }
            else
            {
               _userLoginAttemtps[userName] =
                  new CLoginAttempt
                  {
                     Count = 1,
                     Last = DateTime.UtcNow
                  };
            }

            // Address counts add up across all user names, so failures under many names from one
            // address can block that address.
            if (_addressLoginAttemtps.TryGetValue(address, out var addressCounter))
            {
               _addressLoginAttemtps[address] =
                  new CLoginAttempt
                  {
                     Count = ++addressCounter.Count,
                     Last = DateTime.UtcNow
                  };
            }
            else
            {
               _addressLoginAttemtps[address] =
                  new CLoginAttempt
                  {
                     Count = 1,
                     Last = DateTime.UtcNow
                  };
            }
         }
      }

      /// <summary>
      /// The user entry is checked before the address entry; an expired user entry is dropped and
      /// the address entry is still checked in that call.
      /// </summary>
      private async Task<TimeSpan> GetBlockingTimeAsync(string userName, string address)
      {
         using (await _lock.EnterAsync())
         {
            if (_userLoginAttemtps.TryGetValue(userName, out var userCounter))
            {
               DateTime currentTime = DateTime.UtcNow;
               // The window is measured from the latest failure. With a 10-minute period, an entry
               // whose last failure was 11 minutes ago is dropped and does not block.
               if (currentTime.Subtract(userCounter.Last) > _setting.BlockingUserTimePeriod)
               {
                  _userLoginAttemtps.Remove(userName, out _);
               }

               else if (userCounter.Count >= _setting.MaxFailedUserAttempts)
               {
                  // Blocks once failures reach the limit: with MaxFailedUserAttempts set to 3, the
                  // check after the third failure returns the user period.
                  return _setting.BlockingUserTimePeriod;
               }
            }

            if (_addressLoginAttemtps.TryGetValue(address, out var addressCounter))
            {
               DateTime currentTime = DateTime.UtcNow;
               if (currentTime.Subtract(addressCounter.Last) > _setting.BlockingIpTimePeriod)
               {
                  _addressLoginAttemtps.Remove(address, out _);
                  // An expired address entry ends the check with no block; the user check above
                  // has already passed by this point.
                  return TimeSpan.Zero;
               }

               if (addressCounter.Count >= _setting.MaxFailedIpAttempts)
               {
                  return _setting.BlockingIpTimePeriod;
               }
            }

            return TimeSpan.Zero;
         }
      }


      private static void LogLogin(string userName, ActivityType type)
      {
         try
         {
            var jwt = new JwtSecurityTokenHandler();
            // The userName argument is read as a JWT and replaced by its Name claim, matched
            // case-insensitively, or by an empty string when there is no such claim. If reading
            // fails, the value passed in is logged as it is.
            userName = jwt.ReadJwtToken(userName).Claims.FirstOrDefault(x => x.Type.Equals("Name", StringComparison.OrdinalIgnoreCase))?.Value ?? string.Empty;
         }
         catch (Exception ex)
         {
            Log.Error($"Failed to read username from JWT token:{Environment.NewLine}{ex}");
         }

         if (type == ActivityType.SuccessfulLogin)
         {
            Log.Message($"User '{userName}' authenticated successfully.");
         }
         else
         {
            Log.Error($"Login failed for user '{userName}'.");
         }
      }

      private async Task Cleanup()
      {
         while (true)
         {
            try
            {
               using (await _lock.EnterAsync())
               {
                  // Cleanup timeout blockings
                  DateTime timeToRemoveUser = DateTime.UtcNow.Subtract(_setting.BlockingUserTimePeriod);
                  // Keys are copied with ToArray before removal, because a Dictionary cannot be
                  // changed while it is being enumerated.
                  foreach (var key in _userLoginAttemtps.Where(kvp => kvp.Value.Last < timeToRemoveUser).Select(kvp => kvp.Key).ToArray())
                  {
                     _userLoginAttemtps.Remove(key);
                  }

                  DateTime timeToRemoveIp = DateTime.UtcNow.Subtract(_setting.BlockingIpTimePeriod);
                  foreach (var key in _addressLoginAttemtps.Where(kvp => kvp.Value.Last < timeToRemoveIp).Select(kvp => kvp.Key).ToArray())
                  {
                     _addressLoginAttemtps.Remove(key);
                  }
               }

               // The loop sleeps for the shorter of the two periods. An exception is logged, and
               // the loop carries on.
               await Task.Delay(_setting.BlockingUserTimePeriod < _setting.BlockingIpTimePeriod ? _setting.BlockingUserTimePeriod : _setting.BlockingIpTimePeriod);
            }
            catch (Exception ex)
            {
               Log.Exception(ex);
            }
         }
      }
   }
}
