using Cyleno.Reporter.Shared.Contracts;
using Cyleno.Reporter.Shared.DTO.API.Requests.PublicAPI.Filters;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.SortAndFind.Impl.Abstractions.Converter;

namespace Cyleno.Reporter.Service.Managers.PublicAPI.Abstractions
{
    /// <summary>
    /// Manager for pubic API jobs.
    /// </summary>
    public interface IPublicApiJobManager
    {

        /// <summary>
        /// List job information.
        /// </summary>
        /// <param name="license">
        /// License requesting action.
        /// </param>
        /// <param name="queryString">
        /// Query string authored.
        /// </param>
        /// <param name="fieldsListToSearch">
        /// List of fields to search by.
        /// </param>
        /// <param name="page">
        /// Page specification.
        /// </param>
        /// <param name="sort">
        /// Sort specification.
        /// </param>
        /// <param name="filters">
        /// List of filters.
        /// </param>
        /// <param name="jobsUids">
        /// List of job UIDs to retrieve.
        /// </param>
        /// <returns>
        /// <see cref="IPage{TInfo,TSummary}"/>
        /// </returns>
        Task<IPage<PublicJobDataInfo, PublicJobDataSummary>> ListJobs(
            ILicenseInfo license,
            string queryString,
            List<FieldInfo>? fieldsListToSearch,
            PageInfo? page,
            ICollection<SortingInfo>? sort,
            List<DataFilter>? filters,
            List<Guid>? jobsUids);

        /// <summary>
        /// List job information for Cyleno Data Cloud agents.
        /// </summary>
        /// <param name="license">
        /// License requesting action.
        /// </param>
        /// <param name="queryString">
        /// Query string authored.
        /// </param>
        /// <param name="fieldsListToSearch">
        /// List of fields to search by.
        /// </param>
        /// <param name="page">
        /// Page specification.
        /// </param>
        /// <param name="sort">
        /// Sort specification.
        /// </param>
        /// <param name="filters">
        /// List of filters.
        /// </param>
        /// <param name="jobsUids">
        /// List of job UIDs to retrieve.
        /// </param>
        /// <returns>
        /// <see cref="IPage{TInfo,TSummary}"/>
        /// </returns>
        Task<IPage<VdcPublicJobInfo, VdcPublicJobSummary>> ListVdcJobs(
            ILicenseInfo license,
            string queryString,
            List<FieldInfo>? fieldsListToSearch,
            PageInfo? page,
            ICollection<SortingInfo>? sort,
            List<DataFilter>? filters,
            List<Guid>? jobsUids);

    }
}
