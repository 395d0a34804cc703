/*
 * Describes one agent by its identity, type and host settings.
 */
using System;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

/// <summary>
/// AgentPackageVersion defaults to null when it is omitted.
/// </summary>
public record AgentSpec(
    AgentId Id,
    AgentInstanceId InstanceId,
    AgentType Type,
    AgentHostSpec Host,
    Version AgentPackageVersion = null);
