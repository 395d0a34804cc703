/*
 * Describes which view data to fetch: an identity string and its IdentityType, with an optional
 * parameters key, parameters, user SID and two flags. The constructor is private, so instances
 * come only from the static factories. Each factory fixes the IdentityType and sets the fields its
 * kind does not use to string.Empty, null or false.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class ViewDataRequest
    {
        public string Identity { get; }

        public IdentityType IdentityType { get; }

        public string ParametersKey { get; }
        
        public string UserSid { get; }
        
        public IDictionary<string, string> Parameters { get; }
        
        public bool IsScheduling { get; }
        
        public bool SkipDataTable { get; }

        private ViewDataRequest(
            string identity, 
            IdentityType identityType, 
            string parametersKey, 
            IDictionary<string, string> parameters, 
            string userSid, 
            bool isScheduling,
            bool skipDataTable)
        {
            Identity = identity;
            IdentityType = identityType;
            ParametersKey = parametersKey;
            Parameters = parameters;
            UserSid = userSid;
            IsScheduling = isScheduling;
            SkipDataTable = skipDataTable;
        }

        /// <summary>
        /// The numeric id becomes the Identity string through int.ToString(), so report 42 gives
        /// Identity "42"; Parameters stays null.
        /// </summary>
        public static ViewDataRequest ReportDataRequest(int reportId, string userSid, bool isScheduling = false, bool skipDataTable = false)
        {
            return new ViewDataRequest(reportId.ToString(), IdentityType.Report, string.Empty, null, userSid, isScheduling, skipDataTable);
        }

        /// <summary>
        /// Only template requests carry a parametersKey; every other factory passes string.Empty.
        /// </summary>
        public static ViewDataRequest ReportTemplateRequest(int templateId, string parametersKey, string userSid, bool isScheduling = false, bool skipDataTable = false)
        {
            return new ViewDataRequest(templateId.ToString(), IdentityType.Template, parametersKey, null, userSid, isScheduling, skipDataTable);
        }

        /// <summary>
        /// Deployment project requests always set IsScheduling to false.
        /// </summary>
        public static ViewDataRequest DeploymentProjectRequest(int projectId, string userSid, bool skipDataTable = false)
        {
            return new ViewDataRequest(projectId.ToString(), IdentityType.DeploymentProject, string.Empty, null, userSid, false, skipDataTable);
        }

        /// <summary>
        /// The template uid arrives as a string and becomes the Identity. The user SID is empty,
        /// IsScheduling is true and SkipDataTable is false, and the caller cannot change any of
        /// them.
        /// </summary>
        public static ViewDataRequest LicenseReportRequest(string reportTemplateUid)
        {
            return new ViewDataRequest(reportTemplateUid, IdentityType.LicenseReport, string.Empty, null, string.Empty, true, false);
        }

        /// <summary>
        /// The caller's dictionary is stored as given, and IsScheduling is always false;
        /// SubreportRequest differs only in its IdentityType.
        /// </summary>
        public static ViewDataRequest DrillthroughRequest(string reportName, IDictionary<string, string> parameters, string userSid, bool skipDataTable = false)
        {
            return new ViewDataRequest(reportName, IdentityType.Drillthrough, string.Empty, parameters, userSid, false, skipDataTable);
        }

        public static ViewDataRequest SubreportRequest(string reportName, IDictionary<string, string> parameters, string userSid, bool skipDataTable = false)
        {
            return new ViewDataRequest(reportName, IdentityType.Subreport, string.Empty, parameters, userSid, false, skipDataTable);
        }
    }
}
