/*
 * Holds SNowSysId values for the caller and the assignment group; both start null until a caller
 * sets them.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Serilog;
using SelvoVio;
using Cyleno.ServiceNow.Client;
using MelneRio.ServiceNow.Client.Db;
using MelneRio.ServiceNow.Client.Exceptions;
using MelneRio.ServiceNow.Client.ClientResponses;

namespace MelneRio.ServiceNow.Client.Impl;

internal sealed class SNowSessionStore
{
	public SNowSysId? CallerId { get; set; }
	public SNowSysId? AssignmentGroupId { get; set; }
}
