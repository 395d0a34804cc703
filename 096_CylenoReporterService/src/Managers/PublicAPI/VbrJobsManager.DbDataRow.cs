/*
 * Defines a private flat row type for the jobs manager that holds a job's identifiers, name,
 * session count and schedule, plus optional repository, report and report email values.
 */
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using System;
using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Entities;
using Cyleno.Reporter.Entities.Entities.License;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// Mutable struct with public fields, so each copy holds its own values; only this class can
    /// use it.
    /// </summary>
    private struct DbDataRow
    {
        public Guid VbrJobUid;
        public Guid VbrJobId;
        public string? VbrJobName;
        public int VbrJobSessionsCount;
        public JobScheduleSettings? VbrJobSchedule;

        /// <summary>
        /// The fields from here on are nullable, so a row can carry a job without them.
        /// </summary>
        public Guid? RepositoryId;
        public string? RepositoryName;
        public string? RepositoryType;

        public Guid? ReportId;
        public string? ReportName;

        public Guid? ReportEmail;
        public string? ReportEmailTo;
        public string? ReportEmailSubject;
    }
}
