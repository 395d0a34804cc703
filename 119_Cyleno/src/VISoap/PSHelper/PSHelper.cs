/*
 * Runs PowerShell scripts and cmdlets through a PSCommander session to read and change tags, tag
 * categories, tag assignments and baseline compliance on the connected server, and turns the
 * returned PSObjects into the program's own types. Server calls go through the
 * ExecuteScript/ExecuteCommand wrappers or straight through _commander. Depending on the method,
 * errors are logged, gathered into the shared m_PSErrorHelper, or wrapped in TagsException. On
 * each call the server version from the commander decides whether IDs go to the cmdlets in full
 * form (6.5 and later) or short form, and whether IDs read back must be widened with
 * Full_ID.Make…Full_ID. m_KeyGenerator, seeded with the server name, builds the keys stored with
 * tags and assignments.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Evteto.Calderex.Vim;
using Cyleno.Visoap;
using System.Text;
using VISoap.TagsRetriever;
using System.ServiceModel;
using Microsoft.Data.SqlClient;
using Utilities;
using MelneRio.KeyGenerator;
using Cyleno.Backup.EvteTo.VimApi.LookupService;

namespace VISoap.PSHelper
{
	public class PSHelper : IDisposable, ITagsRetriever
	{
		public class InvalidPowerCliVersion : Exception
		{
			public InvalidPowerCliVersion(string msg) : base(msg)
			{
			}

			public InvalidPowerCliVersion() : this("Invalid PowerCLI version.")
			{
			}
		}



		public static readonly System.Version REQUIED_FOR_TAGS = new System.Version(5, 5);

		/// <summary>
		/// Boundary at which tag and category IDs are passed and read in full form rather than
		/// short form.
		/// </summary>
		public static readonly System.Version VERSION_65 = new Version(6, 5);

        /// <summary>
        /// Boundary below which the PSC/SSO lookups are refused.
        /// </summary>
        public static readonly System.Version VERSION_60 = new Version(6, 0);

		private PSCommander _commander;

        /// <summary>
        /// Cached result of GetSsoAdminUri; an empty result is not kept, so the lookup repeats
        /// until it yields a value.
        /// </summary>
        private string m_SsoAdminUri;

        #region PowerCliErrorsHelper
        /// <summary>
        /// Collects diagnostics from GetTags and CreateTag across calls, so they can be read later
        /// as one log string.
        /// </summary>
        PSErrorsHelper m_PSErrorHelper = new PSErrorsHelper();

        public string GetPSErrorsHelperLogStr()
        {
            return m_PSErrorHelper.GetLogStr();
        }
        #endregion

        /// <summary>
        /// Returns null when there is no commander, instead of throwing.
        /// </summary>
        public string ServerName { get => _commander == null ? null : _commander.ServerName; }

		KeyGenerator m_KeyGenerator = new KeyGenerator();
		/// <summary>
		/// The key generator gets the server name here; keys built later (tags, port-group
		/// assignments) depend on it.
		/// </summary>
		public PSHelper(string serverName, string user, string password, int port)
		{
			_commander = new PSCommander(serverName, user, password, port);
			m_KeyGenerator.HostName = serverName;
		}

		public string HostName { get => m_KeyGenerator.HostName; }

		/// <summary>
		/// Script errors are joined into one text. It is thrown as PSScriptException only when
		/// throwErr is set and the script returned no objects; otherwise the text is logged and
		/// whatever objects came back are returned. Example: two errors plus three objects with
		/// throwErr true gives a log entry and the three objects.
		/// </summary>
		private Collection<PSObject> ExecuteScript(string script, bool throwErr)
		{
			var result = _commander.ExecuteScript(script);
			var sbErr = new StringBuilder();
			if (result.Errors != null)
				foreach (var error in result.Errors)
					sbErr.AppendLine(error.ToString());
			if (sbErr.Length > 0)
			{
				var hasObjects = result.Objects != null && result.Objects.Count > 0;
				if (throwErr && !hasObjects)
					throw new PSScriptException(sbErr.ToString());
				BaseLog.WriteError(sbErr.ToString());
			}

			return result.Objects;
		}

		private Collection<PSObject> ExecuteScript(string script)
		{
			return ExecuteScript(script, false);
		}

		/// <summary>
		/// Parameters go as CommandParameter values, so they are not parsed as script text and need
		/// no escaping; errors are only logged, never thrown.
		/// </summary>
		private Collection<PSObject> ExecuteCommand(string commandText, IEnumerable<CommandParameter> parameters)
		{
			var result = _commander.ExecuteCommand(commandText, parameters);
			if (result.Errors != null)
				foreach (var error in result.Errors)
					Utilities.BaseLog.WriteError(error.ToString());
			return result.Objects;
		}

		/// <summary>
		/// Escapes a value for use inside a double-quoted PowerShell string, so quotes (including
		/// the typographic ones PowerShell also accepts) and $ cannot end the string or start an
		/// expansion.
		/// </summary>
		private static string EscapeArg(string value)
		{
			if (value == null)
				return null;
			// The backtick must be doubled first, or the backticks added by the later replacements
			// would be doubled too. Example: a"$b becomes a`"$b and then a`"`$b.
			return value.Replace("`", "``")
				.Replace("\"", "`\"")
				.Replace("\u201C", "`\u201C")
				.Replace("\u201D", "`\u201D")
				.Replace("\u201E", "`\u201E")
				.Replace("$", "`$");
		}

		public IList<Baseline> GetBaselines()
		{
			// Each result must carry an id convertible to Int32 and a non-null name; otherwise the
			// conversion or ToString throws and the whole list is lost.
			var psObjects = ExecuteScript("get-baseline");
			IList<Baseline> baselines = new List<Baseline>();
			foreach (var psObj in psObjects)
				baselines.Add(new Baseline(Convert.ToInt32(psObj.Properties["id"].Value), psObj.Properties["name"].Value.ToString()));
			return baselines;
		}

		public IList<HostBaselineStatus> GetHostsBaselinesStatus()
		{
			// The script flattens each host compliance row into an object with host MoRef value,
			// baseline id, name and status, so no PowerCLI object types need handling here.
			var hblStatusPSObjs = ExecuteScript("$hbl_result = @()\r\n$hbls=get-vmhost | get-compliance\r\nforeach($hbl in $hbls)\r\n{\r\n    $hv=$hbl.Entity | get-view\r\n    $hbl_info={}|select hostMoRef, BaselineId, BaselineName, Status\r\n    $hbl_info.hostMoRef = $hv.MoRef.Value\r\n    $hbl_info.BaselineId = $hbl.Baseline.Id\r\n    $hbl_info.BaselineName = $hbl.Baseline.Name\r\n    $hbl_info.Status = $hbl.Status\r\n    $hbl_result+=$hbl_info\r\n}\r\n$hbl_result | select *");
			IList<HostBaselineStatus> hpsh = new List<HostBaselineStatus>();

			foreach (var psObj in hblStatusPSObjs)
			{
				var hostMoRef = new ManagedObjectReference();
				// Only the MoRef value comes back from the script, so the type is fixed to
				// HostSystem, matching the get-vmhost source.
				hostMoRef.type = "HostSystem";
				hostMoRef.Value = psObj.Properties["hostMoRef"].Value.ToString();
				var iBaselineId = Convert.ToInt32(psObj.Properties["BaselineId"].Value.ToString());
				var sBaselineName = psObj.Properties["BaselineName"].Value.ToString();
				var baseline = new Baseline(iBaselineId, sBaselineName);
				// Parsing ignores case; a status name not in ComplianceStatus throws
				// ArgumentException, which ends the whole call.
				var status = (ComplianceStatus)Enum.Parse(typeof(ComplianceStatus), psObj.Properties["Status"].Value.ToString(), true);
				hpsh.Add(new HostBaselineStatus(hostMoRef, baseline, status));
			}

			return hpsh;
		}

		public string Test()
		{
			// Returns the string form of every tag assignment, one per line.
			var psObjects = ExecuteScript("Get-TagAssignment");
			var result = new StringBuilder();
			foreach (var psObj in psObjects)
				result.AppendLine(psObj.ToString());

			return result.ToString();
		}

		/// <summary>
		/// Script-level errors are recorded once. Each tag is then read in its own try block, so a
		/// bad entry is recorded and skipped without losing the rest.
		/// </summary>
		public Dictionary<Full_ID, VmwTag> GetTags()
		{
			var tags = new Dictionary<Full_ID, VmwTag>();
			var result = _commander.ExecuteScript("Get-Tag");
			if (result.Errors != null && result.Errors.Count > 0)
			{
				m_PSErrorHelper.AddPSError( result.Errors, "GetTags", "Get-Tag");
			}
			foreach(var psObj in result.Objects)
			{
				var sb = new StringBuilder();
				try
				{
					// A missing Id or Name does not stop processing; it is only noted in sb and
					// reported as a diagnostic below.
					var tagId = psObj.Properties["Id"].Value as string;
					if (String.IsNullOrEmpty(tagId))
					{
						sb.AppendLine("sId is " + (tagId == null ? "null" : "empty"));
					}
					var tagName = psObj.Properties["Name"].Value as string;
					if (String.IsNullOrEmpty(tagName))
					{
						sb.AppendLine("sName is " + (tagName == null ? "null" : "empty"));
					}
					// Category arrives either as a plain string or as an object with a Name
					// property; both forms are handled.
					object categoryObj = psObj.Properties["Category"].Value;
					if (categoryObj == null)
						throw new InvalidOperationException("Failed to retrieve Category for tag: " + tagName);
					
					var categoryName = String.Empty;
					if (categoryObj is string)
						categoryName = categoryObj as string;
					else
						categoryName = new PSObject(psObj.Properties["Category"].Value).Properties["Name"].Value as string;

					var description = psObj.Properties["Description"].Value as string;
					if (sb.Length > 0)
					{
						PSError psErr = new PSError("GetTags");
						psErr.Script = "Get-Tag";
						psErr.AddPSObjectInfo(psObj);
						psErr.AddMessage(sb.ToString());
						if (!String.IsNullOrEmpty(tagName))
							psErr.AddMessage("Name: " + tagName);
						if (!String.IsNullOrEmpty(categoryName))
							psErr.AddMessage("Category: " + categoryName);

						m_PSErrorHelper.AddPSError(psErr);
					}

					// Before 6.5 the cmdlet returns the short ID, so it is widened to the full
					// form used as the dictionary key.
					string tagIdFull = tagId;
                    if (!Is65orHigher())
                    {
                        tagIdFull = Full_ID.MakeTagFull_ID(tagId);
                    }

                    var tag_Full_ID = new Full_ID(tagIdFull);
                    var sKey = m_KeyGenerator.GenerateEvteToTagKey(tag_Full_ID.StrID);
                    var vmwTag = new VmwTag(tag_Full_ID, tagName, description, categoryName, sKey);
					// A repeated ID makes Dictionary.Add throw; the catch records it and the first
					// tag with that ID is kept.
					tags.Add(vmwTag.ID, vmwTag);
				}
				catch (Exception exc) 
				{
					m_PSErrorHelper.AddPSError(exc, "GetTags", "Get-Tag");
					// These exception types are rethrown after being recorded; every other
					// exception only skips the current tag.
					if (exc is SqlException || exc is System.Threading.ThreadAbortException || exc is OperationCanceledException)
						throw;
				}
			}
			
			return tags;
		}

		public Full_ID CreateTag(Full_ID cat_Full_ID, string name, string description)
		{
			Full_ID tagId = null;

			 // The category is looked up by ID and piped into New-Tag; the ID form follows the
			 // same version rule as elsewhere, and all three values are escaped.
			 var script = String.Format("Get-TagCategory -Id \"{0}\" | New-Tag -Name \"{1}\" -Description \"{2}\"", 
							 EscapeArg(Is65orHigher() ? cat_Full_ID.StrFull_ID : cat_Full_ID.StrID), EscapeArg(name), EscapeArg(description));

			var psErrs = new List<PSError>();
			try
			{
				var result = _commander.ExecuteScript(script);

				if (result.Errors != null &&  result.Errors.Count > 0)
				{
					var psErr = new PSError(result.Errors, "CreateTag", script);
					psErrs.Add(psErr);
				}

				// If several objects carry an id, the last one wins; objects without one are
				// recorded as errors.
				foreach (var psObj in result.Objects)
				{
					var propInfo = psObj.Properties["id"];
					if (propInfo != null)
					{
						string tagIdFull = propInfo.Value as string;
						if (!Is65orHigher())
						{
							tagIdFull = Full_ID.MakeTagFull_ID(propInfo.Value as string);
						}				
						tagId = new Full_ID(tagIdFull);
					}
					else
					{
						var psErr = new PSError("CreateTag");
						psErr.AddMessage("psObj.Properties[\"id\"] is null");
						psErr.AddPSObjectInfo(psObj);
						psErrs.Add(psErr); 
					}
				}
			}
			catch (Exception exc)
			{
				var psErr = new PSError(exc, "CreateTag");
				psErrs.Add(psErr);
				if (exc is SqlException || exc is System.Threading.ThreadAbortException || exc is OperationCanceledException)
					throw;
			}

			// No usable ID means failure: every gathered error goes into the thrown TagsException
			// instead of the shared helper.
			if (null == tagId)
			{
				var exc = new TagsException("Failed to create tag via PowerCLI") 
				{ 
					Script = script,
					S_CategoryRef = cat_Full_ID.StrID,
					Action = "CreateTag"
				};
				exc.AddErrors(psErrs);
				throw exc;
			}
			// On success, non-fatal errors met along the way are still kept for later reporting.
			if (psErrs.Count > 0)
				m_PSErrorHelper.AddPSErrors(psErrs);

			return tagId;
		}

		public void DeleteTag(Full_ID tag_Full_ID)
		{
			// Errors from Remove-Tag are logged, not thrown, so a missing tag does not fail the
			// call.
			var script = String.Format("Get-Tag -Id \"{0}\" | Remove-Tag", EscapeArg(Is65orHigher() ? tag_Full_ID.StrFull_ID : tag_Full_ID.StrID));
			ExecuteScript(script);
		}

		public List<VmwTagAssignment> GetTagAssignment()
		{
			// throwErr is true here, so errors with no rows at all throw PSScriptException; errors
			// alongside rows are only logged. The script flattens each assignment to plain fields,
			// including entity Key, ExtensionData and VMHostId for entities that have no MoRef.
			var psObjects = ExecuteScript("\r\n$ta_result = @()\r\n$all_ta = Get-TagAssignment\r\nforeach($ta in $all_ta)\r\n{\r\n\t$entity = $ta.Entity | Get-View\r\n\t$ta_info = {} | select TagId, Category, EntityType, EntityMoRef, Key, ExtensionData, VMHostId\r\n\t$ta_info.TagId = $ta.Tag.Id\r\n    $ta_info.Category = $ta.Tag.Category.Name\r\n\t$ta_info.EntityType = $entity.MoRef.Type\r\n\t$ta_info.EntityMoRef = $entity.MoRef.Value\r\n\t$ta_info.Key = $ta.Entity.Key\r\n\t$ta_info.ExtensionData = $ta.Entity.ExtensionData\r\n\t$ta_info.VMHostId = $ta.Entity.VMHostId\r\n\t$ta_result += $ta_info\r\n}\r\n$ta_result\r\n            ", true);
			var listTA = new List<VmwTagAssignment>();
			
			foreach(var psObj in psObjects)
			{
				try
				{
					var tagIdProp = psObj.Properties["TagId"];
					var categoryProp = psObj.Properties["Category"];
					var entityTypeProp = psObj.Properties["EntityType"];
					var entityIDProp = psObj.Properties["EntityMoRef"];
					// Rows without a tag ID are logged and skipped.
					if (tagIdProp == null || tagIdProp.Value == null)
					{
						BaseLog.WriteError("Tag id is null");
						continue;
					}
					var tagId = tagIdProp.Value.ToString();
					var category = ReadStringValue(categoryProp);
					var entityType = ReadStringValue(entityTypeProp);
					var entityId = ReadStringValue(entityIDProp);

					// An entity with a MoRef value is keyed from it; otherwise the key is built
					// from the entity's own fields, which works only for host port groups.
					var entityHash = String.Empty;
					if (String.IsNullOrEmpty(entityId))
						entityHash = GenerateObjectKeyByEntityKey(psObj);
					else
						entityHash = m_KeyGenerator.GenerateDefaultKey(entityId);
					// A null or empty key drops the assignment from the result.
					if (!String.IsNullOrEmpty(entityHash))
					{
						string tagIdFull = tagId;
						if (!Is65orHigher())
						{
							tagIdFull = Full_ID.MakeTagFull_ID(tagId);
						}
						VmwTagAssignment tagAssignment = new VmwTagAssignment(new Full_ID(tagIdFull), category, entityType, entityId, entityHash);
						listTA.Add(tagAssignment);
					}
				}
				catch (Exception ex) 
				{
					BaseLog.WriteError(ex);
					if (ex is SqlException || ex is System.Threading.ThreadAbortException || ex is OperationCanceledException)
						throw;
				}
			}

			return listTA;
		}

		public void AttachTagToEntity(Full_ID tagFull_ID, string entityRef, string entityType)
		{
			var script = new StringBuilder(); ;
			script.AppendLine("$tag = Get-Tag -Id \"{0}\"");
			script.AppendLine("$entity = Get-VIObjectByVIView -MORef \"{1}\"");
			script.AppendLine("New-TagAssignment -Tag $tag -Entity $entity");
			// The MoRef string is type and value joined by a hyphen, for example VirtualMachine
			// and vm-42 give VirtualMachine-vm-42.
			var moRef = entityType + '-' + entityRef;
			// The template contains no literal braces, so String.Format only fills the two
			// placeholders.
			var scriptStr = String.Format(script.ToString(), EscapeArg(Is65orHigher() ? tagFull_ID.StrFull_ID : tagFull_ID.StrID), EscapeArg(moRef));
			try
			{
				ExecuteScript(scriptStr);
			}
			catch(Exception ex)
			{
				// Any exception from running the script is wrapped with the script, tag reference,
				// MoRef and action for reporting.
				throw new TagsException(ex.Message, ex) { Script = scriptStr, S_TagRef = Is65orHigher() ? tagFull_ID.StrFull_ID : tagFull_ID.StrID, S_MoRef = moRef, Action = "AttachTagToEntity" };
			}
		}

        /// <summary>
        /// Finds the tag's category, then removes the matching assignment through
        /// DetachTagsByCategory. If no returned tag carries a Category property, neither branch
        /// below runs and the method returns without removing anything.
        /// </summary>
        public void DetachTagFromEntity(Full_ID tagFull_ID, string entityRef, string entityType)
		{
			var managedObjRef = new ManagedObjectReference();
			managedObjRef.type = entityType;
			managedObjRef.Value = entityRef;

			PSObject categoryAsPSObj = null;
			string categoryName = null;

			try
			{
				// Passed as a command parameter, so the ID needs no escaping.
				var tagIdParam = new CommandParameter("Id", Is65orHigher() ? tagFull_ID.StrFull_ID : tagFull_ID.StrID);
				var tagPSObjects = ExecuteCommand("Get-Tag", new CommandParameter[] { tagIdParam });
				// The first object with a Category property decides the path: a string name, or a
				// complex value whose Name is read later.
				foreach (var psObj in tagPSObjects)
				{
					var propInfo = psObj.Properties["Category"];
					if (propInfo != null)
					{
						if (propInfo.Value is System.String)
						{
							categoryName = propInfo.Value as string;
							break;
						}
						else
						{
							//PowerCLI 12 returns Category as property with complex value instead of plain string
							categoryAsPSObj = new PSObject(propInfo.Value);
							break;
						}
					}
				}
			}
			catch (Exception exc)
			{
				// These exception types pass through unchanged; any other failure of the lookup
				// becomes a TagsException.
				if (exc is SqlException || exc is System.Threading.ThreadAbortException || exc is OperationCanceledException)
					throw;
				throw new TagsException(exc.Message, exc) { Script = "Get-Tag",
					S_TagRef = Is65orHigher() ? tagFull_ID.StrFull_ID : tagFull_ID.StrID,
					S_MoRef = entityRef,
					Action = "DetachTagFromEntity"
			};
			}               

            if (categoryName != null)
            {
                // Null means the string path was not taken; an empty string means the tag had a
                // category with no name, which is treated as an error.
                if (String.IsNullOrEmpty(categoryName))
                {
                    throw new TagsException("Category Name is empty.")
                    {
                        Script = "Get-Tag",
                        S_TagRef = Is65orHigher() ? tagFull_ID.StrFull_ID : tagFull_ID.StrID,
                        S_MoRef = entityRef,
                        Action = "DetachTagFromEntity"
                    };
                }
                DetachTagsByCategory(categoryName, tagFull_ID, managedObjRef);
                return;
            }
            
            //PowerCLI 12 returns Category as property with complex value instead of plain string
            if (categoryAsPSObj != null)
            {
                var nameProp = categoryAsPSObj.Properties["Name"];
                if (nameProp != null)
                {
                    DetachTagsByCategory(nameProp.Value as string, tagFull_ID, managedObjRef);
                    return;
				}
                else
                {
                    var tagExc = new TagsException("Failed to retrieve category Name property.");
                    var psErr = new PSError("DetachTagFromEntity");
                    psErr.Script = "Get-Tag";
                    psErr.AddPSObjectInfo(categoryAsPSObj);
					tagExc.Script = "Get-Tag";
					tagExc.S_TagRef = (Is65orHigher() ? tagFull_ID.StrFull_ID : tagFull_ID.StrID);
					tagExc.S_MoRef = entityRef;
					tagExc.Action = "DetachTagFromEntity";
					tagExc.Errors.Add(psErr);
                    throw tagExc;
                }
            }
		}
		
		/// <summary>
		/// Builds a script that gets the entity by MoRef and lists its assignments in the given
		/// category. It then removes the first assignment whose tag ID matches. Returns the string
		/// form of any objects the script outputs.
		/// </summary>
		private string DetachTagsByCategory(string category, Full_ID tagFull_ID, ManagedObjectReference entity)
		{
			StringBuilder script = new StringBuilder();

			var entityRef = entity.type + "-" + entity.Value;
			// AppendFormat is used only on lines with placeholders; the brace-only lines go
			// through AppendLine, so their braces are not read as format items.
			script.AppendFormat("$entity = Get-VIObjectByVIView -MORef \"{0}\"", EscapeArg(entityRef));
			script.AppendLine();
			script.AppendFormat("$tag_assignments = Get-TagAssignment -Entity $entity -Category \"{0}\"", EscapeArg(category));
			script.AppendLine();
			script.AppendLine("$valid_ta = $null");
			script.AppendLine("ForEach($ta in $tag_assignments)");
			script.AppendLine("{");
			// This line and the next AppendLine form "if(...){"; the later "break}}" closes both
			// the if block and the ForEach.
			script.AppendFormat("if($ta.Tag.Id -eq \"{0}\")", EscapeArg(Is65orHigher() ? tagFull_ID.StrFull_ID : tagFull_ID.StrID));
			script.AppendLine("{");
			script.AppendLine("$valid_ta = $ta");
			script.AppendLine("break}}");
			// -Confirm:$false stops the removal from prompting, which a non-interactive session
			// could not answer.
			script.AppendLine("if ($valid_ta) {Remove-TagAssignment $valid_ta -Confirm:$false}");
			
			var scriptStr = script.ToString();
			try
			{
				var psObjects = ExecuteScript(scriptStr);
				var sbErr = new StringBuilder();
				foreach (var psObj in psObjects)
					sbErr.AppendLine(psObj.ToString());
				return sbErr.ToString();
			}
			catch (Exception exc)
			{
				if (exc is SqlException || exc is System.Threading.ThreadAbortException || exc is OperationCanceledException)
					throw;
				// These exception types pass through unchanged; any other exception is wrapped
				// with the script, category and MoRef.
				throw new TagsException(exc.Message, exc)
				{ 
					Script = scriptStr,
					S_CategoryRef = category,
					S_MoRef = entityRef,
					Action = "DetachTagFromEntity"
				};
			}
		}

		/// <summary>
		/// Returns null when no returned object has a non-empty id; if several do, the last one
		/// wins.
		/// </summary>
		public Full_ID CreateCategory(string name, string description, EInventoryServiceCategoryCardinality cardinality)
		{
			Full_ID cat_Full_ID = null;

			var parameters = new Collection<CommandParameter>();
			parameters.Add(new CommandParameter("Name", name));
			parameters.Add(new CommandParameter("Description", description));

			// Only the two known cardinality values add a Cardinality parameter; any other value
			// leaves the cmdlet's default.
			if (cardinality == EInventoryServiceCategoryCardinality.EMultiple)
				parameters.Add(new CommandParameter("Cardinality", "Multiple"));
			else if (cardinality == EInventoryServiceCategoryCardinality.ESingle)
				parameters.Add(new CommandParameter("Cardinality", "Single"));
			//Restrictions for Inventory Object Types are not supported so far due to PowerCLI New-TagCategory specific
			var psObjects = ExecuteCommand("New-TagCategory", parameters);
			foreach (var psObj in psObjects)
			{
				var propInfo = psObj.Properties["id"];
				if (propInfo != null && !String.IsNullOrEmpty(propInfo.Value as string))
				{
					var idValue = propInfo.Value as string;

					string tagIdFull = idValue;
					if (!Is65orHigher())
					{
						tagIdFull = Full_ID.MakeCategoryFull_ID(idValue);
					}
					cat_Full_ID = new Full_ID(tagIdFull);
				}
			}

			return cat_Full_ID;
		}

		public void DeleteCategory(Full_ID cat_Full_ID)
		{
			var script = String.Format("Get-TagCategory -Id \"{0}\" | Remove-TagCategory", EscapeArg(Is65orHigher() ? cat_Full_ID.StrFull_ID : cat_Full_ID.StrID));
			ExecuteScript(script);
		}
		

		public CInvSvcCategoryInfo[] QueryAllCategoryInfos()
		{
			var resultList = new List<CInvSvcCategoryInfo>();

			// Each category becomes a CInvSvcCategoryInfo with its ID split into GUID and type, a
			// description and a ';'-separated list of entity types; categories without an Id or
			// Name property are skipped.
			var psObjects = ExecuteScript("Get-TagCategory");
			foreach (var categoryPsObj in psObjects)
			{
				var idProp = categoryPsObj.Properties["Id"];
				if (idProp != null)
				{
					var idPropValue = idProp.Value as string;
					// Before 6.5 the short ID is widened to full form, so StrGuid and StrType are
					// available.
					Full_ID categoryDesc_Full_ID = new Full_ID(Is65orHigher() ? idPropValue : Full_ID.MakeCategoryFull_ID(idPropValue));
					var serviceId = new CInvSvcQueryServiceId(categoryDesc_Full_ID.StrGuid, categoryDesc_Full_ID.StrType, String.Empty);
					var descriptionProp = categoryPsObj.Properties["Description"];

					// A missing or null description becomes an empty string.
					var description = String.Empty;
					if (descriptionProp != null)
					{
						description = descriptionProp.Value as string;
						if (description == null)
							description = String.Empty;
					}

					var eProp = categoryPsObj.Properties["EntityType"];
					var types = String.Empty;
					if (eProp != null)
					{
						var eObj = eProp.Value as PSObject;
						if (eObj != null)
						{
							// Each listed type is normalised by AssociableEntityTypes.GetValidType
							// and followed by ';'.
							var typesList = eObj.BaseObject as System.Collections.ArrayList;
							if (typesList != null)
							{
								foreach (string t in typesList)
									types += AssociableEntityTypes.GetValidType(t) + ';';
							}
						}
					}

					var nameProp = categoryPsObj.Properties["Name"];
					if (nameProp != null)
					{
						//Because of "All;" replacing by "" when actual return Category Extent instead EntityType 
						types = types.TrimEnd(';');
						// After trimming, a list that is only "All" (any case) becomes empty.
						if (String.Equals("All", types, StringComparison.CurrentCultureIgnoreCase))
							types = String.Empty;
						resultList.Add(new CInvSvcCategoryInfo(serviceId, nameProp.Value as string, description, types));
					}
				}
			}
			return resultList.ToArray();
		}


		public String GetPSC_Uri()
		{
            // Servers below 6.0 are sent to CSoapConnection.Throw_PSC_Not_Supported.
            if (!Is60orHigher())
                CSoapConnection.Throw_PSC_Not_Supported();

            if (String.IsNullOrEmpty(m_SsoAdminUri))
                m_SsoAdminUri = GetSsoAdminUri();
			
			return m_SsoAdminUri;
		}

		public String[] GetLinkedPscUris()
		{
			// Same version gate as GetPSC_Uri; above it the result is an empty array.
			if (!Is60orHigher())
                CSoapConnection.Throw_PSC_Not_Supported();

            return new string[0];
		}

		public String GetSsoAdminUri()
		{
			// Only the first returned setting is used. Its Value property is preferred; otherwise
			// the setting name prefix is removed from its string form. No settings gives an empty
			// string.
			Collection<PSObject> advancedSettings = _commander.GetAdvancedSetting("config.vpxd.sso.admin.uri");
			if (advancedSettings != null)
			{
				foreach (var advSetting in advancedSettings)
				{
					var valueProp = advSetting.Properties["Value"];
					if (valueProp != null) 
						return Convert.ToString(valueProp.Value);
					
					return advSetting.ToString().Replace("config.vpxd.sso.admin.uri:", string.Empty);
				}
			}

			return String.Empty;
		}

		/// <summary>
		/// If several version objects come back, the last one wins; none gives null.
		/// </summary>
		public System.Version GetPowerCliVersion()
		{
			System.Version powerCliVersion = null;

			var psObjects = ExecuteScript("Get-PowerCLIVersion");
			foreach (var psObj in psObjects)
			{
				var major = psObj.Properties["Major"];
				var minor = psObj.Properties["Minor"];
				var build = psObj.Properties["Build"];
				var revision = psObj.Properties["Revision"];
				// Each part is unboxed straight to int, so a property holding another numeric type
				// throws InvalidCastException.
				powerCliVersion = new System.Version((int)major.Value, (int)minor.Value, (int)build.Value, (int)revision.Value);
			}

			return powerCliVersion;
		}

		public bool CheckVersionForTags()
		{
			return CheckVersionForTags(GetPowerCliVersion());
		}

		/// <summary>
		/// Throws ArgumentNullException for null, so a failed version query from GetPowerCliVersion
		/// surfaces here.
		/// </summary>
		public static bool CheckVersionForTags(System.Version powerCliVer)
		{
			if (powerCliVer == null)
				throw new ArgumentNullException("powerCliVer");

			return powerCliVer >= REQUIED_FOR_TAGS;
		}

		public System.Version GetVIVersion()
		{
			return _commander.Vi_version;
		}

		/// <summary>
		/// Reads the version from the commander on each call; for example 6.7 passes and 6.0 does
		/// not.
		/// </summary>
		public bool Is65orHigher()
		{
			return GetVIVersion() >= VERSION_65;
		}

        public bool Is60orHigher()
        {
            return GetVIVersion() >= VERSION_60;
		}

		/// <summary>
		/// A missing property or null value reads as an empty string, so callers can test with
		/// IsNullOrEmpty.
		/// </summary>
		private static string ReadStringValue(PSPropertyInfo propInfo)
		{
			string value = String.Empty;
			if (propInfo != null && propInfo.Value != null)
				value = propInfo.Value.ToString();
			return value;
		}
	
		/// <summary>
		/// Builds a key only for entities whose ExtensionData text is the host port group type;
		/// other types are logged and get null, which makes GetTagAssignment drop them.
		/// </summary>
		private string GenerateObjectKeyByEntityKey(PSObject psobj)
		{
			var keyProp = psobj.Properties["Key"];
			var extDataProp = psobj.Properties["ExtensionData"];
			var hostIdProp = psobj.Properties["VMHostId"];
			var entityKey = ReadStringValue(keyProp);
			var extData = ReadStringValue(extDataProp);
			var hostId = ReadStringValue(hostIdProp);
			if (String.Equals("EvteTo.Vim.HostPortGroup".ToLower(), extData.ToLower()))
			{
				var hostIdValue = hostId.Replace("HostSystem-", String.Empty);
				// Example: host name vc01, VMHostId HostSystem-host-12 and Key pg1 give
				// vc01_host-12.pg1.
				return String.Format("{0}_{1}.{2}", m_KeyGenerator.HostName, hostIdValue, entityKey);
			}
			BaseLog.WriteWarn("EvteTo tag assignment engine can not process type: " + extData + ". Not implemented.");
			return null;
		}

		/// <summary>
		/// Reports every service ID as local, whatever its value.
		/// </summary>
		public bool IsServiceIdLocal(CInvSvcQueryServiceId entityId)
		{
			return true;
		}

		public string AssignTag(string category, string tagName, ManagedObjectReference entity)
		{
			return AssignTag(category, tagName, entity, false);
		}

		/// <summary>
		/// The tag is found by name within the category, not by ID. With whatIf set,
		/// New-TagAssignment only reports what it would do; the output objects are returned as
		/// text.
		/// </summary>
		public string AssignTag(string category, string tagName, ManagedObjectReference entity, bool whatIf)
		{
			var script = new StringBuilder();
			script.AppendLine("$tag = Get-Tag -Name \"{0}\" -Category \"{1}\"");
			script.AppendLine("$entity = Get-VIObjectByVIView -MORef \"{2}\"");
			script.AppendLine("New-TagAssignment -Tag $tag -Entity $entity" + (whatIf ? " -WhatIf" : String.Empty));
			var entityRef = entity.type + "-" + entity.Value;

			var psObjects = ExecuteScript(String.Format(script.ToString(), EscapeArg(tagName), EscapeArg(category), EscapeArg(entityRef)));

			var sbErr = new StringBuilder();
			foreach (var psObj in psObjects)
				sbErr.AppendLine(psObj.ToString());
			return sbErr.ToString();
		}

		/// <summary>
		/// Null is rejected up front. A category matches when its Description property (name
		/// compared ignoring case) holds exactly the given string, compared case-sensitively; the
		/// category's string form is collected.
		/// </summary>
		public List<string> GetCategoriesByDescription(string description)
		{
			if (description == null)
				throw new ArgumentNullException("description");

			List<string> categoryIds = new List<string>();
			var psObjects = ExecuteScript("Get-TagCategory");

			foreach (var psObj in psObjects)
				foreach (var propInfo in psObj.Properties)
					if (String.Equals("Description", propInfo.Name, StringComparison.InvariantCultureIgnoreCase) && description.Equals(propInfo.Value))
						categoryIds.Add(psObj.ToString());
			return categoryIds;
		}

		/// <summary>
		/// Disposing releases the commander, after which no other method can run scripts.
		/// </summary>
		public void Dispose()
		{
			_commander.Dispose();
		}

		/// <summary>
		/// Attaches one entity at a time; the first failure propagates and stops the loop, leaving
		/// earlier attachments in place, so "OK" means every entity succeeded.
		/// </summary>
		public string AttachTagToMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string Ref, string Type)> entities)
		{
			foreach (var entity in entities)
			{
				var entityRef = entity.Ref;
				var entityType = entity.Type;
				AttachTagToEntity(tagFull_ID, entityRef, entityType);
			}

			return "OK";
		}

		/// <summary>
		/// Detaches one entity at a time with the same stop-on-first-failure behaviour; earlier
		/// detachments are not undone.
		/// </summary>
		public string DetachTagFromMultipleObjects(Full_ID tagFull_ID, IEnumerable<(string Ref, string Type)> entities)
		{
			foreach (var entity in entities)
			{
				var entityRef = entity.Ref;
				var entityType = entity.Type;
				DetachTagFromEntity(tagFull_ID, entityRef, entityType);
			}

			return "OK";
		}
	}
}
