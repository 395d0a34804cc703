/*
 * Immutable value linking a triggered alarm id to a remedy and its description.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public readonly record struct AvailableRemedyEntryDto(long TriggeredAlarmId, Guid AvailableRemedyId, string? Description);
