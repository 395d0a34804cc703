using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Shared.Interfaces.PublicAPI
{
	/// <summary>
	/// Contract for reading alarm templates and triggered alarms, resolving them, and recording
	/// e-mail telemetry. Every list method takes an optional query, so callers may pass null and
	/// let the implementation apply its own paging and ordering.
	/// </summary>
	public interface IAlarmManager
	{
		/// <summary>
		/// Get alarm templates with specified filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of alarm templates</returns>
		Task<IPage<AlarmTemplateInfo, object>> GetAlarmTemplatesAsync(SortAndFindQuery query = null);
		/// <summary>
		/// Gets triggered alarms instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of triggered alarms</returns>
		Task<IPage<TriggeredAlarmInfo, object>> GetTriggeredAlarmsAsync(SortAndFindQuery query = null);

		/// <summary>
		/// Gets triggered child alarms instances with specified pages query filtration options (page index, page size, Oderby fields collection)
		/// </summary>
		/// <param name="query"></param>
		/// <returns>page of triggered alarm child alarms</returns>
		Task<IPage<TriggeredChildAlarmInfo, object>> GetTriggeredChildAlarmsAsync(long triggeredAlarmId, SortAndFindQuery query = null);

		/// <summary>
		/// Variant of GetTriggeredAlarmsAsync that returns pages of TriggeredAlarmInfo2 instead of
		/// TriggeredAlarmInfo. Both overloads sit on the contract, so changing the shape of one
		/// does not change the other.
		/// </summary>
		Task<IPage<TriggeredAlarmInfo2, object>> GetTriggeredAlarms2Async(SortAndFindQuery query = null);

		/// <summary>
		/// For internal usage. Writes telemetry log about successful email sending.
		/// </summary>
		/// <param name="cancel"></param>
		/// <returns></returns>
		Task TryReportEmailSendSuccessAsync(CancellationToken cancel = default);

		/// <summary>
		/// For internal usage. Writes telemetry log about failed email sending.
		/// </summary>
		/// <param name="cancel"></param>
		/// <returns></returns>
		Task TryReportEmailSendFailedAsync(CancellationToken cancel = default);


		/// <summary>
		/// For internal usage. Writes telemetry log about disabled email feature.
		/// </summary>
		/// <param name="cancel"></param>
		/// <returns></returns>
		Task TryReportEmailDisabledAsync(CancellationToken cancel = default);
		/// <summary>
		/// Resolves the listed triggered alarms with the given comment, user name and resolve type.
		/// The ids are a params array, so a call may pass none, one or many.
		/// </summary>
		Task ResolveTriggeredAlarmsAsync(string comment, string username, ResolveType resolveType, params long[] triggeredAlarmIds);
		/// <summary>
		/// The parent alarm id is nullable, so child alarms can be resolved with or without naming
		/// their parent. The child ids come last as a params array.
		/// </summary>
		Task ResolveTriggeredChildAlarmsAsync(string comment, string username, ResolveType resolveType, long? triggeredAlarmId, params long[] triggeredChildAlarmIds);
	}
}
