using System;

namespace Cyleno.Deployment.Implementation.Dto;

/// <summary>
/// Serializable description of one deployment activity (its task store, task list and transport parameters),
/// carried by the activity parameters.
/// </summary>
[Serializable]
public class ActivityDto
{
}
