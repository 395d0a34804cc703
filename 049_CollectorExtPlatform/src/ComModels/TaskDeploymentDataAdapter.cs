/*
 * Reads task settings out of deployment data by fixed property names and maps resource names to
 * TaskResourceTypes values. The infrastructure id is required and is checked, while platform id,
 * platform name and channel source are optional lookups that may come back null.
 */
using System;
using Collector.ExtPlatform.Extensions;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Facade;

namespace Collector.ExtPlatform.ComModels;

public static class TaskDeploymentDataAdapter
{
	public const string PropertyNameInfrastructureId = "RestInfrastructure";
	public const string PropertyNamePlatformId = "ExternalPlatformId";
	public const string PropertyNamePlatformName = "ExternalPlatformName";
	public const string PropertyNameChannelSource  = "ChannelSource";

	/// <summary>
	/// Throws ArgumentException when no enum value matches, showing "Null" in the message for a
	/// null name.
	/// </summary>
	public static TaskResourceTypes GetResource(string resource)
	{
		return resource.FindEnumValue<TaskResourceTypes>() ?? throw new ArgumentException($"Resource '{resource ?? "Null"}' not found");
	}

	/// <summary>
	/// A value that is null, empty or only whitespace counts as missing and throws.
	/// </summary>
	public static string GetInfrastructureId(IDeploymentData data)
	{
		if (data == null)
			throw new ArgumentNullException(nameof(data));

		string? infrastructureId = data.GetSafe(PropertyNameInfrastructureId)?.ToString();
		if (string.IsNullOrWhiteSpace(infrastructureId))
			throw new ArgumentException($"Property [{PropertyNameInfrastructureId}] not found");
		return infrastructureId;
	}

	public static string? TryGetExternalPlatformId(IDeploymentData data)
	{
		return data.GetSafe(PropertyNamePlatformId)?.ToString();
	}

	public static string? TryGetExternalPlatformName(IDeploymentData data)
	{
		return data.GetSafe(PropertyNamePlatformName)?.ToString();
	}

	public static object? TryGetChannelSource(IDeploymentData data)
	{
		return data.GetSafe(PropertyNameChannelSource);
	}
}
