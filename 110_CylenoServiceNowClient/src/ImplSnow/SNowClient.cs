/*
 * Wraps a RestTableConnector to read, create, update and delete incident records, to look up or
 * create users and user groups by name, and to read the choice lists of incident fields. Each
 * public method opens a logging scope named after the operation and sets its end text to the
 * outcome before returning. Incident records pass through SNowClientMapping in both directions.
 * Create and update bodies are built as JObjects with the shared null-ignoring serializer, and
 * caller-supplied extra fields are layered on top. Names are run through EscapeQueryValue before
 * they go into an encoded query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cyleno.ExtendedLogging;
using Cyleno.ServiceNow.Client.Tables;

namespace Cyleno.ServiceNow.Client.ImplSnow
{
	internal class SNowClient : ISNowClient
	{
		/// <summary>
		/// Strips a leading "digits, space, dash, space" prefix from choice labels, so " 2 -
		/// Medium" becomes "Medium"; labels without that prefix are left unchanged.
		/// </summary>
		private static readonly Regex ImpactClearLabelRegex = new Regex(@"^\s*\d+\s-\s");

		private readonly RestTableConnector _restTableConnector;
		private readonly SNowClientOptions _clientOptions;
		private readonly ILogger _log;
		private readonly JsonSerializer _serializer;

		public SNowClient(RestTableConnector restTableConnector, SNowClientOptions clientOptions, ILogger<SNowClient> log)
		{
			_restTableConnector = restTableConnector;
			_clientOptions = clientOptions;
			_log = log;
			_log.Trace("Created");
			// Ignoring nulls means properties left null in an incident or user record are absent
			// from the JObject body instead of being written as null.
			_serializer = JsonSerializer.Create(new JsonSerializerSettings
			                                    {
				                                    NullValueHandling = NullValueHandling.Ignore
			                                    });
		}


		#region Incidents
		/// <summary>
		/// A null idList reads every incident, with maxCount handed to the connector; an empty
		/// idList returns an empty result without any request. Otherwise the ids are split into
		/// chunks of at most SNowConstants.GetIncidentsMaxIdsInQuery and queried one chunk at a
		/// time.
		/// </summary>
		public async Task<IReadOnlyCollection<SNowIncidentInfo>> FindIncidents(IReadOnlyCollection<SNowIncidentId> idList = null,
		                                                                       int? maxCount = null,
		                                                                       CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("FindIncidents", idList != null ? $"IdListCount:{idList.Count}" : "All");
			var ret = new List<SNowIncidentInfo>();
			if (idList != null)
			{
				if (idList.Count > 0)
				{
					foreach (var idPart in idList.Partition(SNowConstants.GetIncidentsMaxIdsInQuery))
					{
						// Ids a and b become "sys_id=a^ORsys_id=b", so one request matches any id
						// in the chunk.
						var query = string.Join("^OR", idPart.Select(id => $"sys_id={id}"));
						ret.AddRange(await getInfoList(query, null));
						// The limit is applied only once a chunk pushes the total past maxCount:
						// with maxCount 5 and a chunk bringing 8, the first 5 are kept and later
						// chunks are not requested. A null or non-positive maxCount reads every
						// chunk.
						if (maxCount > 0 && ret.Count > maxCount.Value)
						{
							ret = ret.Take(maxCount.Value).ToList();
							break;
						}
					}
				}
			}
			else
			{
				ret.AddRange(await getInfoList("", maxCount));
			}

			_log.AddScopeEndText(ret.Count == 0 ? "Not found" : $"FoundCount:{ret.Count}");
			return ret;


			async Task<IReadOnlyCollection<SNowIncidentInfo>> getInfoList(string query, int? listMaxCount)
			{
				// A null list from the connector is treated as an error, so callers get either a
				// list or an exception, never null.
				var items = await _restTableConnector.GetListAsync<IncidentTableRecord>(query, listMaxCount, cancel).ConfAwait();
				if (items == null)
				{
					throw new InvalidOperationException();
				}

				return items.Select(SNowClientMapping.GetIncidentInfoFromRest).ToList();
			}
		}

		/// <summary>
		/// Returns null when no record has that id; the id is converted to its string form for the
		/// lookup.
		/// </summary>
		public async Task<SNowIncidentInfo> FindIncident(SNowIncidentId incidentId, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("FindIncident", $"Incident[{incidentId}]");
			var incidentRest = await _restTableConnector.FindByIdAsync<IncidentTableRecord>((string)incidentId, cancel)
			                                            .ConfigureAwait(false);
			var ret = incidentRest != null ? SNowClientMapping.GetIncidentInfoFromRest(incidentRest) : null;
			// ret is non-null whenever incidentRest is, which is why the null-forgiving operator
			// holds here.
			_log.AddScopeEndText(incidentRest == null ? "Not found" : $"Incident[{ret!.IncidentId}] {ret.State} \"{ret.Subject}\"");
			return ret;
		}

		/// <summary>
		/// incidentInfo must not be null, since it is read for the log scope. Additional fields are
		/// assigned after mapping, so a field with the same name as a mapped property overwrites it
		/// in the body. A returned record without SysId raises InvalidOperationException.
		/// </summary>
		public async Task<SNowIncidentInfo> CreateIncident(SNowIncidentInfo incidentInfo, SNowIncidentAdditionalFields additionalFields, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("CreateIncident", $"Request:{incidentInfo.State} \"{incidentInfo.Subject}\"");
			var incidentRest = JObject.FromObject(SNowClientMapping.GetIncidentRestFromInfo(incidentInfo), _serializer);
			if (additionalFields?.AdditionalFields != null)
			{
				foreach (var field in additionalFields.AdditionalFields)
				{
					incidentRest[field.FieldName] = field.FieldValue;
				}
			}
			var incidentCreated = await _restTableConnector.CreateAsync<IncidentTableRecord>(incidentRest, cancel);
			if (incidentCreated.SysId == null)
			{
				throw new InvalidOperationException("Rest returned Incident without sys_id property");
			}

			var ret = SNowClientMapping.GetIncidentInfoFromRest(incidentCreated);
			_log.AddScopeEndText($"Created Incident[{ret.IncidentNumber}]");
			return ret;
		}

		/// <summary>
		/// Built like CreateIncident's body; the mapping copies IncidentId into SysId, so the
		/// identifier travels inside the JObject with the changed fields.
		/// </summary>
		public async Task<SNowIncidentInfo> UpdateIncident(SNowIncidentInfo incidentInfo, SNowIncidentAdditionalFields additionalFields, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("UpdateIncident", $"Incident[{incidentInfo.IncidentId}] {incidentInfo.State} \"{incidentInfo.Subject}\"");
			var incidentRest = JObject.FromObject(SNowClientMapping.GetIncidentRestFromInfo(incidentInfo), _serializer);
			if (additionalFields?.AdditionalFields != null)
			{
				foreach (var field in additionalFields.AdditionalFields)
				{
					incidentRest[field.FieldName] = field.FieldValue;
				}
			}
			var incidentCreated = await _restTableConnector.UpdateAsync<IncidentTableRecord>(incidentRest, cancel);
			if (incidentCreated.SysId == null)
			{
				throw new InvalidOperationException("Rest returned Incident without sys_id property");
			}

			var ret = SNowClientMapping.GetIncidentInfoFromRest(incidentCreated);
			_log.AddScopeEndText($"Updated Incident[{ret.IncidentNumber}]");
			return ret;
		}

		public async Task RemoveIncident(SNowIncidentId incidentId, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("RemoveIncident", $"Incident[{incidentId}]");
			await _restTableConnector.Delete<IncidentTableRecord>((string)incidentId, cancel);
		}
		#endregion

		#region Users and Groups
		/// <summary>
		/// Looks the user up by exact name; if absent, creates one and returns the new SysId,
		/// throwing if the created record has none.
		/// </summary>
		public async Task<SNowSysId> GetOrCreateUser(string userName, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("GetOrCreateUser", $"\"{userName}\"");
			var user = await _restTableConnector.FindAsync<SysUserTableRecord>($"name={EscapeQueryValue(userName)}", cancel)
			                                    .ConfigureAwait(false);
			if (user == null)
			{
				_log.Info($"User \"{userName}\" not found. Creating a new");
				// Splitting drops repeated spaces: "Ada  King Lovelace" gives FirstName "Ada" and
				// LastName "King", and "Lovelace" is not stored. A single word leaves LastName
				// null.
				var parts = userName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				user = new SysUserTableRecord
				       {
					       FirstName = parts.FirstOrDefault(),
					       LastName = parts.Skip(1).FirstOrDefault()
				       };
				var userJObj = JObject.FromObject(user, _serializer);
				user = await _restTableConnector.CreateAsync<SysUserTableRecord>(userJObj, cancel);
				if (user.SysId == null)
				{
					throw new InvalidOperationException("Rest returned record without sys_id property");
				}

				_log.AddScopeEndText($"Created User[{user.SysId}] {user.ToJsonSafe()}");
			}
			else
			{
				_log.AddScopeEndText($"Found User[{user.SysId}] {user.ToJsonSafe()}");
			}

			return new SNowSysId(user.SysId);
		}

		/// <summary>
		/// Returns null both when no user matches and when the match carries no SysId.
		/// </summary>
		public async Task<SNowSysId?> FindUser(string userName, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("FindUser", $"\"{userName}\"");
			var user = await _restTableConnector.FindAsync<SysUserTableRecord>($"name={EscapeQueryValue(userName)}", cancel)
			                                    .ConfigureAwait(false);
			if (user != null)
			{
				_log.AddScopeEndText($"Found User[{user.SysId}] {user.ToJsonSafe()}");
			}
			else
			{
				_log.AddScopeEndText("Not found");
			}

			return user?.SysId == null ? default(SNowSysId?) : new SNowSysId(user.SysId);
		}

		/// <summary>
		/// Same flow as GetOrCreateUser, except the new group record stores groupName unchanged in
		/// Name.
		/// </summary>
		public async Task<SNowSysId> GetOrCreateUserGroup(string groupName, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("GetOrCreateUserGroup", $"\"{groupName}\"");
			var user = await _restTableConnector.FindAsync<SysUserGroupTableRecord>($"name={EscapeQueryValue(groupName)}", cancel)
			                                    .ConfigureAwait(false);
			if (user == null)
			{
				_log.Info($"User group \"{groupName}\" not found. Creating a new");
				user = new SysUserGroupTableRecord
				       {
					       Name = groupName
				       };
				var userJObj = JObject.FromObject(user, _serializer);
				user = await _restTableConnector.CreateAsync<SysUserGroupTableRecord>(userJObj, cancel);
				if (user.SysId == null)
				{
					throw new InvalidOperationException("Rest returned record without sys_id property");
				}

				_log.AddScopeEndText($"Created User group[{user.SysId}] {user.ToJsonSafe()}");
			}
			else
			{
				_log.AddScopeEndText($"Found User group[{user.SysId}] {user.ToJsonSafe()}");
			}

			return new SNowSysId(user.SysId);
		}

		/// <summary>
		/// Returns null when no group matches or the match has no SysId.
		/// </summary>
		public async Task<SNowSysId?> FindUserGroup(string groupName, CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("FindUserGroup", $"\"{groupName}\"");
			var user = await _restTableConnector.FindAsync<SysUserGroupTableRecord>($"name={EscapeQueryValue(groupName)}", cancel)
			                                    .ConfigureAwait(false);
			if (user != null)
			{
				_log.AddScopeEndText($"Found UserGroup[{user.SysId}] {user.ToJsonSafe()}");
			}
			else
			{
				_log.AddScopeEndText("Not found");
			}

			return user?.SysId == null ? default(SNowSysId?) : new SNowSysId(user.SysId);
		}
		#endregion

		#region Miscellaneous
		/// <summary>
		/// Returns the choice values of the incident close_code field in the order the connector
		/// gives them; labels are dropped.
		/// </summary>
		public async Task<IReadOnlyCollection<string>> GetIncidentResolveCodes(CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("GetIncidentResolveCodes", "");
			var ret = (await _restTableConnector.GetFieldChoices("incident", "close_code", cancel).ConfigureAwait(false)).Select(c => c.Value).ToList();
			_log.AddScopeEndText("Incident ResolveCodes: " + string.Join(", ", ret));
			return ret;
		}

		/// <example>
		///  1 - high
		///  2 - medium
		///  3 - low
		/// </example>
		public async Task<IReadOnlyDictionary<int, string>> GetIncidentImpactLabels(CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("GetIncidentImpacts", "");
			var ret = (await _restTableConnector.GetFieldChoices("task", "impact", cancel).ConfigureAwait(false))
			                                    .Select(s =>
			                                            {
				                                            var label = ImpactClearLabelRegex.Replace(s.Label, "");
				                                            return (label, number: int.TryParse(s.Value, out var num) ? num : default(int?));
			                                            })
			                                    .Where(s => s.number != null)
			                                    .ToDictionary(s => s.number!.Value, s => s.label);
			_log.AddScopeEndText("Incident impacts: " + string.Join(", ", ret));
			return ret;
		}

		/// <example>
		///  1 - high
		///  2 - medium
		///  3 - low
		/// </example>
		public async Task<IReadOnlyDictionary<int, string>> GetIncidentUrgencyLabels(CancellationToken cancel = default)
		{
			using var logOp = _log.BeginScope("GetIncidentUrgencies", "");
			var ret = (await _restTableConnector.GetFieldChoices("task", "urgency", cancel).ConfigureAwait(false))
			                                    .Select(s =>
			                                            {
				                                            var label = ImpactClearLabelRegex.Replace(s.Label, "");
				                                            return (label, number: int.TryParse(s.Value, out var num) ? num : default(int?));
			                                            })
			                                    .Where(s => s.number != null)
			                                    .ToDictionary(s => s.number!.Value, s => s.label);
			_log.AddScopeEndText("Incident urgencies: " + string.Join(", ", ret));
			return ret;
		}

		#endregion


		/// <summary>
		/// A null value returns null. For example "A^B" becomes "A^^B", so the caret is not read as
		/// the start of an operator such as "^OR".
		/// </summary>
		private static string EscapeQueryValue(string value)
		{
			// In an encoded query a literal caret is written as two carets
			return value?.Replace("^", "^^");
		}


		#region IDisposable - NOP
		/// <summary>
		/// Only logs; the client holds no resources of its own to release.
		/// </summary>
		public void Dispose()
		{
			_log.Trace("Dispose");
		}
		#endregion
	}
}
