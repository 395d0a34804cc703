using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;


/// <summary>
///     Handler provides access to registration info for all Reporter instances in current Data Cache instance
/// </summary>
public interface IReporterRegistrationInfoRepository
{
    /// <summary>
    ///     Gets reporter registration info from Data Cache database by reporter crAppId
    /// </summary>
    /// <param name="crAppId">Cloud region proxy ID</param>
    /// <returns>Reporter registration if an instance with provided property found; otherwise null</returns>
    Task<RegisteredReporterInfo> GetReporter(string crAppId);
    
    /// <summary>
    ///     Gets not registered reporter info from Data Cache database by reporter uid
    /// </summary>
    /// <param name="reporterUid">Not registered reporter's uid</param>
    /// <returns>Not registered reporter info if an instance with provided property found; otherwise null</returns>
    Task<NotRegisteredReporterInfo> GetNotRegisteredReporter(Guid reporterUid);


    /// <summary>
    ///     Gets collection of registered reporters from Data Cache database
    /// </summary>
    Task<IReadOnlyCollection<RegisteredReporterInfo>> GetReporters();
}
