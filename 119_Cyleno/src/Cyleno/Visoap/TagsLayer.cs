/*
 * Chooses, for one vCenter-style connection, where tags come from: a PowerShell helper or a SOAP
 * connection. The choice is made from two registry settings and the connection's API version. Most
 * tag and category calls first check whether the resolved server name is on a semicolon-separated
 * disable list. If it is, they return an empty or null result; otherwise they forward to whichever
 * source was chosen. The file also declares the exception types used for tag failures and
 * warnings, one of which writes its extra context into serialization data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyleno.Visoap;
using Utilities;
using VISoap.PSHelper;
using VISoap.TagsRetriever;
using System.Runtime.Serialization;

namespace Cyleno.Visoap
{
    public class TagsLayer
    {
        /// <summary>
        /// The setting that applies depends on the API version: 6.5 or higher reads
        /// TagsCollectingMethod65, anything older reads TagsCollectingMethod. The result is true
        /// only when that setting is PowerCLI. For example, a 6.7 connection with
        /// TagsCollectingMethod65 set to PowerCLI gives true, whatever TagsCollectingMethod says.
        /// </summary>
        public static bool IsPowerCli(CSoapConnection conn)
        {
            if (conn == null)
                throw new ArgumentNullException("IsPowerCli -> conn");

            if (conn.ApiVersion.Is65orHigher())
                return Utilities.ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI == Utilities.ReporterRegistrySettings.TagsCollectingMethod65;
            else
                return Utilities.ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI == Utilities.ReporterRegistrySettings.TagsCollectingMethod;
        }

        /// <summary>
        /// Either argument may be null; ServerName, TagsRetriever and GetTags each handle a missing
        /// SOAP connection by assuming the PowerCLI path.
        /// </summary>
        public TagsLayer(PSHelper psHelper, CSoapConnection soapConnection)
        {
            m_psHelper = psHelper;
            m_SoapConnection = soapConnection;
        }

        /// <summary>
        /// Writes all four tag-related settings as a single info entry, so they appear together in
        /// the log.
        /// </summary>
        public static void LogTagsRegisterSettings()
        {
            StringBuilder strb = new StringBuilder();
            strb.AppendFormat("TagsCollectingMethod: {0}" + System.Environment.NewLine, Utilities.ReporterRegistrySettings.TagsCollectingMethod);
            strb.AppendFormat("TagsCollectingMethod65: {0}" + System.Environment.NewLine, Utilities.ReporterRegistrySettings.TagsCollectingMethod65);
            strb.AppendFormat("ForceTagsViaVCloudSuiteSDK: {0}" + System.Environment.NewLine, Utilities.ReporterRegistrySettings.ForceTagsViaVCloudSuiteSDK);
            strb.AppendFormat("DisableTagsFor: {0}", Utilities.ReporterRegistrySettings.DisableTagsFor);
            BaseLog.WriteInfo(strb.ToString());
        }

        /// <summary>
        /// DisableTagsFor is split on ';' and each piece is compared using HostsComparer, which
        /// trims and ignores case. For example, the setting "a.local; B.local" with host "b.local"
        /// yields the piece " B.local", which matches after trimming. An empty setting splits to
        /// one empty piece, which matches no non-empty host.
        /// </summary>
        public static bool IsTagsDisabledForHost(string host)
        {
            if (host == null)
                throw new ArgumentNullException("TagsLayer.IsTagsDisabledForHost: host");

            return Utilities.ReporterRegistrySettings.DisableTagsFor.Split(';').Contains(host, new HostsComparer());
        }

        /// <summary>
        /// Throws rather than returning false when no server name can be resolved, so a guarded
        /// call on a layer with neither source usable fails loudly instead of quietly returning
        /// nothing.
        /// </summary>
        private bool Disabled
        {
            get
            {
                if (string.IsNullOrEmpty(ServerName))
                    throw new InvalidOperationException("TagsLayer connection does not initialized.");

                return IsTagsDisabledForHost(ServerName);
            }
        }

        /// <summary>
        /// Selection matches TagsRetriever, except that when PowerCLI is chosen but the helper is
        /// null, this falls back to the SOAP host; with both sources null it returns null.
        /// </summary>
        public string ServerName
        {
            get
            {
                var isPowerCli = true;
                if (m_SoapConnection != null)
                {
                    isPowerCli = IsPowerCli(m_SoapConnection);
                }

                if (isPowerCli && m_psHelper != null)
                    return m_psHelper.ServerName;
                else if (m_SoapConnection != null)
                    return m_SoapConnection.Host;
                else
                    return null;
            }
        }

        /// <summary>
        /// With no SOAP connection the helper is returned even if it is null; otherwise IsPowerCli
        /// decides between the helper and the connection itself.
        /// </summary>
        public ITagsRetriever TagsRetriever
        {
          get
          {
            if (m_SoapConnection == null)
              return m_psHelper;

            if (IsPowerCli(m_SoapConnection))
              return m_psHelper;
            else
              return m_SoapConnection;
          }
        }

        /// <summary>
        /// Checks both settings regardless of the connection's API version, so the helper's log
        /// text can be returned even when the current connection collects over SOAP.
        /// </summary>
        public string GetErrorBufferStr()
        {
            if (Utilities.ReporterRegistrySettings.TagsCollectingMethod == Utilities.ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI
                || Utilities.ReporterRegistrySettings.TagsCollectingMethod65 == Utilities.ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM.PowerCLI)
            {
                if (m_psHelper != null)
                    return m_psHelper.GetPSErrorsHelperLogStr();
                else
                    return "PS Helper is NULL";
            }

            return "Error buffer for InventoryService is not implemented.";
        }

        /// <summary>
        /// Builds a multi-line report. VI versions from 6.0 list the PSC URI and any linked PSC
        /// URIs, each indented six spaces; older versions get one fixed line. This is not gated by
        /// the disable list.
        /// </summary>
        public string Get_PSC_Info_Str()
        {
            StringBuilder sb = new StringBuilder();

            Version viVersion = this.TagsRetriever.GetVIVersion();
            sb.AppendLine("VI Version: " + viVersion);

            if (viVersion >= PSHelper.VERSION_60)
            {
                sb.AppendLine("PSC Uri:");
                sb.AppendLine("      " + this.TagsRetriever.GetPSC_Uri());

                string[] linkedPscUris = this.TagsRetriever.GetLinkedPscUris();
                if (linkedPscUris.Length > 0)
                {
                    sb.AppendLine("Linked PSC Uri:");
                    foreach (string pscUri in linkedPscUris)
                        sb.AppendLine("      " + pscUri);
                }
            }
            else
            {
                sb.AppendLine("PSC information is not required.");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns null below version 6.0, where no PSC URI is queried.
        /// </summary>
        public string Get_PSC_Uri_Str()
        {
            if (this.TagsRetriever.GetVIVersion() >= PSHelper.VERSION_60)
                return this.TagsRetriever.GetPSC_Uri();
            else
                return null;
        }

        /// <summary>
        /// Returns an empty array, not null, below version 6.0, so callers can iterate the result
        /// directly.
        /// </summary>
        public string[] GetLinkedPscUris()
        {
            if (this.TagsRetriever.GetVIVersion() >= PSHelper.VERSION_60)
                return this.TagsRetriever.GetLinkedPscUris();
            else
                return Array.Empty<string>();
        }

        /// <summary>
        /// A disabled host gets an empty dictionary before anything is logged. Otherwise the source
        /// is chosen as in ServerName and the tags are fetched. Only the PowerCLI path checks the
        /// installed version first, and afterwards it logs the helper's error buffer.
        /// </summary>
        public Dictionary<Full_ID, VmwTag> GetTags()
        {
            if (Disabled)
                return new Dictionary<Full_ID, VmwTag>();

            if (m_SoapConnection == null)
                BaseLog.WriteInfo("TagsLayer.GetTags(); m_SoapConnection is null");
            else
                BaseLog.WriteInfo("TagsLayer.GetTags(); Is 6.5 or Higher: {0}", m_SoapConnection.ApiVersion.Is65orHigher());

            if (m_psHelper == null)
                BaseLog.WriteInfo("TagsLayer.GetTags(); m_psHelper is null");

            Dictionary<Full_ID, VmwTag> result;

            // With no SOAP connection the PowerCLI path is assumed, so the helper must be present
            // there.
            var isPowerCli = true;
            if (m_SoapConnection != null)
            {
                isPowerCli = IsPowerCli(m_SoapConnection);
            }

            if (isPowerCli)
            {
                BaseLog.WriteInfo("Checking PowerCLI version...");
                var ver = m_psHelper.GetPowerCliVersion();
                // Aborts with InvalidPowerCliVersion before any collection when the installed
                // version fails PSHelper.CheckVersionForTags; the message reports both the
                // required and the installed version.
                if (!PSHelper.CheckVersionForTags(ver))
                {
                    throw new PSHelper.InvalidPowerCliVersion(
                        string.Format("Failed to retrieve caldeRex tags. PowerCLI version {0} is required. Installed version is {1}.",
                                      PSHelper.REQUIED_FOR_TAGS, ver));
                }

                BaseLog.WriteInfo(ver + ". Ok. Start to collect.");
                result = m_psHelper.GetTags();
            }
            else
            {
                BaseLog.WriteInfo("[m_SoapConnection.GetTags()] ForceTagsViaVCloudSuiteSDK: {0}",
                                  Utilities.ReporterRegistrySettings.ForceTagsViaVCloudSuiteSDK);
                result = m_SoapConnection.GetTags();
            }

            // The error buffer is only read after PowerCLI collection; a non-empty buffer is
            // logged as an error, while an empty one is logged as info.
            if (isPowerCli)
            {
                BaseLog.WriteInfo("Try to retrieve TagsLayer error buffer...");
                string errBufStr = GetErrorBufferStr();
                if (!string.IsNullOrEmpty(errBufStr))
                    BaseLog.WriteError(errBufStr);
                else
                    BaseLog.WriteInfo("TagsLayer error buffer is empty.");
            }

            return result;
        }

        /// <summary>
        /// Gives an empty list for disabled hosts, so callers can iterate without a null check.
        /// </summary>
        public List<VmwTagAssignment> GetTagAssignment()
        {
            if (Disabled)
                return new List<VmwTagAssignment>();

            return this.TagsRetriever.GetTagAssignment();
        }

        /// <summary>
        /// Returns null for disabled hosts, so callers must treat a null Full_ID as "nothing
        /// created".
        /// </summary>
        public Full_ID CreateTag(Full_ID cat_Full_ID, string name, string description)
        {
            if (Disabled)
                return null;

            return this.TagsRetriever.CreateTag(cat_Full_ID, name, description);
        }

        public void AttachTagToEntity(Full_ID tagFull_ID, string entityRef, string entityType)
        {
            if (Disabled)
                return;

            this.TagsRetriever.AttachTagToEntity(tagFull_ID, entityRef, entityType);
        }

        /// <summary>
        /// The returned string comes straight from the retriever; it is null when the host is
        /// disabled.
        /// </summary>
        public string AttachTagToMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string entityRef, string entityType)> entities)
        {
            if (Disabled)
                return null;

            return this.TagsRetriever.AttachTagToMultipleObjects(tagFull_ID, entities);
        }

        public void DetachTagFromEntity(Full_ID tagFull_ID, string entityRef, string entityType)
        {
            if (Disabled)
                return;

            this.TagsRetriever.DetachTagFromEntity(tagFull_ID, entityRef, entityType);
        }

        public string DetachTagFromMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string entityRef, string entityType)> entities)
        {
            if (Disabled)
                return null;

            return this.TagsRetriever.DetachTagFromMultipleObjects(tagFull_ID, entities);
        }

        /// <summary>
        /// As with CreateTag, a disabled host yields null instead of a category Full_ID.
        /// </summary>
        public Full_ID CreateCategory(string name, string description, EInventoryServiceCategoryCardinality cardinality)
        {
            if (Disabled)
                return null;

            return this.TagsRetriever.CreateCategory(name, description, cardinality);
        }

        public void DeleteCategory(Full_ID cat_full_ID)
        {
            if (Disabled)
                return;

            this.TagsRetriever.DeleteCategory(cat_full_ID);
        }

        /// <summary>
        /// Keys are produced by a key generator seeded with the retriever's host name, one per
        /// category Full_ID string. Dictionary.Add throws if two categories produce the same key. A
        /// disabled host yields an empty dictionary through QueryAllCategoryInfos. The host name is
        /// still read from TagsRetriever first, so that retriever must be non-null.
        /// </summary>
        public Dictionary<string, CInvSvcCategoryInfo> GetCategories()
        {
            MelneRio.KeyGenerator.KeyGenerator keyGenerator = new MelneRio.KeyGenerator.KeyGenerator();
            keyGenerator.HostName = this.TagsRetriever.HostName;
            
            Dictionary<string, CInvSvcCategoryInfo> cats = new Dictionary<string, CInvSvcCategoryInfo>();

            CInvSvcCategoryInfo[] catInfos = this.QueryAllCategoryInfos();
            if (catInfos != null)
            {
                foreach (CInvSvcCategoryInfo catInfo in catInfos)
                {
                    // Turns the category's raw reference into its category Full_ID form; the key
                    // is generated from that form's string.
                    Full_ID Cat_Full_ID = new Full_ID(Full_ID.MakeCategoryFull_ID(catInfo.Id.Reference));
                    string key = keyGenerator.GenerateDefaultKey(Cat_Full_ID.StrID);
                    cats.Add(key, catInfo);
                }
            }
                
            return cats;
        }

        /// <summary>
        /// A disabled host gets a zero-length array rather than null.
        /// </summary>
        public CInvSvcCategoryInfo[] QueryAllCategoryInfos()
        {
            if (Disabled)
                return new CInvSvcCategoryInfo[0];

            return this.TagsRetriever.QueryAllCategoryInfos();
        }

        /// <summary>
        /// On the PowerCLI path, or with no SOAP connection, every category counts as local;
        /// otherwise the SOAP connection judges the category's Id.
        /// </summary>
        public bool IsServiceIdLocal(CInvSvcCategoryInfo cat_info)
        {
            if (m_SoapConnection == null || IsPowerCli(m_SoapConnection))
                return true;
            
            return m_SoapConnection.IsServiceIdLocal(cat_info.Id);
        }

        /// <summary>
        /// Either field may be null; they are set only in the constructor.
        /// </summary>
        private PSHelper m_psHelper;
        private CSoapConnection m_SoapConnection;

        /// <summary>
        /// A single static array holding the two managed-object type names "Network" and
        /// "OpaqueNetwork".
        /// </summary>
        public static string[] NetworkMoRefTypes { get; } = new string[] { "Network", "OpaqueNetwork" };

        /// <summary>
        /// Carries a message together with the underlying exception from a tag assignment.
        /// </summary>
        public class AssignTagException : Exception
        {
            public AssignTagException(string msg, Exception innerExc)
                : base(msg, innerExc)
            {
            }
        }

        private class HostsComparer : IEqualityComparer<string>
        {
            /// <summary>
            /// If either side is null or empty, the values are compared exactly. Otherwise both are
            /// trimmed and compared ignoring case under the current culture, so " Host1 " equals
            /// "host1".
            /// </summary>
            public bool Equals(string x, string y)
            {
                if (string.IsNullOrEmpty(x) ||
                    string.IsNullOrEmpty(y))
                    return string.Equals(x, y);

                return string.Equals(x.Trim(), y.Trim(), StringComparison.CurrentCultureIgnoreCase);
            }

            public int GetHashCode(string obj)
            {
                if (obj == null)
                    return 0;

                return obj.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Collects the context of a failed tag operation: script, references, names, action, both
    /// collecting-method settings and an error list that can grow after construction.
    /// </summary>
    [global::System.Serializable]
    public class TagsException : Exception
    {
        readonly List<ITagsError> m_Errors = new List<ITagsError>();

        public TagsException(string message) : base(message) { }

        public TagsException(string message, Exception innerException) : base(message, innerException) { }
        

        public string Script { get; set; }
        public string S_TagRef { get; set; }
        public string S_MoRef { get; set; }
        public string S_CategoryRef { get; set; }
        public string S_Category_Tag_Name { get; set; }
        public string Action { get; set; }

        public ICollection<ITagsError> Errors => m_Errors;

        /// <summary>
        /// Appends the errors to the existing list rather than replacing it; a null sequence makes
        /// List.AddRange throw ArgumentNullException.
        /// </summary>
        public void AddErrors(IEnumerable<ITagsError> errors)
        {
            m_Errors.AddRange(errors);
        }

        public ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM CollectingMethod { get; set; }
        public ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM CollectingMethod65 { get; set; }

        public string Container { get; set; }
        
        /// <summary>
        /// Stores the six string context values and both collecting methods under their property
        /// names before the base exception data.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Script), this.Script);
            info.AddValue(nameof(S_TagRef), this.S_TagRef);
            info.AddValue(nameof(S_MoRef), this.S_MoRef);
            info.AddValue(nameof(S_CategoryRef), this.S_CategoryRef);
            info.AddValue(nameof(S_Category_Tag_Name), this.S_Category_Tag_Name);
            info.AddValue(nameof(Action), this.Action);

            info.AddValue(nameof(CollectingMethod), this.CollectingMethod, typeof(ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM));
            info.AddValue(nameof(CollectingMethod65), this.CollectingMethod65, typeof(ReporterRegistrySettings.TAGS_COLLECTING_METHOD_ENUM));
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Base type for tag problems raised as warnings; catching it also catches
    /// PscNodeNotFoundException.
    /// </summary>
    [global::System.Serializable]
    public class TagsWarningException : Exception
    {
        public TagsWarningException(string errorMessage) : base(errorMessage) { }

        public TagsWarningException(string errorMessage,Exception innerEx) : base(errorMessage, innerEx) { }        
    }
    /// <summary>
    /// A warning subtype for a PSC node that could not be found, so handlers can tell it apart from
    /// other tag warnings.
    /// </summary>
    [global::System.Serializable]
    public class PscNodeNotFoundException : TagsWarningException
    {
        public PscNodeNotFoundException(string errorMessage) : base(errorMessage) { }

        public PscNodeNotFoundException(string errorMessage, Exception innerEx) : base(errorMessage, innerEx) { }
    }
}
