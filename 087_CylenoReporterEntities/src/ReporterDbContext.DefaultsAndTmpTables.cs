/*
 * Adds two private entity sets to the partial ReporterDbContext, a factory for temporary-table
 * contexts bound to this instance, and static defaults that every instance shares.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Security.Cryptography.X509Certificates;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.ReportsContext.Enums;
using Cyleno.Reporter.Entities.TmpTables;
using System.Collections.Concurrent;
using Cyleno.Reporter.Settings;
using System.Runtime.CompilerServices;

namespace Cyleno.Reporter.Entities
{
    public partial class ReporterDbContext
        : DbContext, IPriorityContext
    {
        private DbSet<RemediationModel> Remediation { get; set; }

        private DbSet<CloudPoliciesModel> CloudPolicies { get; set; }

        /// <summary>
        /// Each call builds a new wrapper around this context, passing primaryKey through, which
        /// may be null.
        /// </summary>
        public TmpTableContext<TModel> GetTmpTableContext<TModel>(string primaryKey = null) where TModel : class
        {
            return new TmpTableContext<TModel>(this, primaryKey);
        }

        private static DbContextOptions<ReporterDbContext> _defaultOptions = new LazyDbOptions<ReporterDbContext>();
        /// <summary>
        /// Lazy in its default mode runs GetDefaultAdmin once, on first Value access, and all
        /// threads share that result.
        /// </summary>
        private static readonly Lazy<CommonUser> LazyDefaultAdmin = new(() =>
        {
            return GetDefaultAdmin();
        });
    }
}
