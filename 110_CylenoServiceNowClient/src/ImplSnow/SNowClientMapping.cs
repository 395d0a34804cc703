/*
 * Converts incidents between the client-facing SNowIncidentInfo and the table record, field by
 * field; SNowClient uses one direction for every record it reads and the other to build create and
 * update bodies. State, urgency and impact pass between the int table values and the enums by
 * plain casts, so numbers map to enum members by numeric value. CallerName and AssignmentGroupName
 * are copied only into the info and are never written back.
 */
using System;
using Cyleno.ServiceNow.Client.Tables;

namespace Cyleno.ServiceNow.Client.ImplSnow
{
	internal static class SNowClientMapping
	{
		/// <summary>
		/// ResolvedAt keeps the stored ticks and labels them as UTC whatever the DateTime's Kind,
		/// so 10:00 with Kind Local becomes 10:00+00:00.
		/// </summary>
		public static SNowIncidentInfo GetIncidentInfoFromRest(IncidentTableRecord value)
		{
			var ret = new SNowIncidentInfo
			          {
				          IncidentId = value.SysId,
				          IncidentNumber = value.Number,
				          Subject = value.ShortDescription,
				          Cause = value.Cause,
				          Description = value.Description,
				          Comment = value.Comments,
				          CallerId = value.CallerId,
				          AssignmentGroupId = value.AssignmentGroupId,
				          CallerName = value.CallerName,
				          AssignmentGroupName = value.AssignmentGroupName,
				          CloseCode = value.CloseCode,
				          CloseNotes = value.CloseNotes,
				          ResolvedAt = value.ResolvedAt == null ? default(DateTimeOffset?) : new DateTimeOffset(value.ResolvedAt.Value.Ticks, TimeSpan.Zero),
				          ResolvedBy = value.ResolvedBy,
				          State = (SNowIncidentState?)value.State,
				          Urgency = (SNowIncidentUrgency?)value.Urgency,
				          Impact = (SNowIncidentImpact?)value.Impact
			          };
			return ret;
		}

		/// <summary>
		/// ResolvedAt is converted to UTC, so 12:00+02:00 is stored as 10:00; a null value stays
		/// null.
		/// </summary>
		public static IncidentTableRecord GetIncidentRestFromInfo(SNowIncidentInfo incidentInfo)
		{
			var ret = new IncidentTableRecord
			          {
				          SysId = incidentInfo.IncidentId,
				          Number = incidentInfo.IncidentNumber,
				          ShortDescription = incidentInfo.Subject,
				          Cause = incidentInfo.Cause,
				          Description = incidentInfo.Description,
				          Comments = incidentInfo.Comment,
				          CallerId = incidentInfo.CallerId,
				          AssignmentGroupId = incidentInfo.AssignmentGroupId,
				          CloseCode = incidentInfo.CloseCode,
				          CloseNotes = incidentInfo.CloseNotes,
				          ResolvedAt = incidentInfo.ResolvedAt?.UtcDateTime,
				          ResolvedBy = incidentInfo.ResolvedBy,
				          State = (int?)incidentInfo.State,
				          Urgency = (int?)incidentInfo.Urgency,
				          Impact = (int?)incidentInfo.Impact
			          };
			return ret;
		}
	}
}
