using System;

namespace MelneRio.Agent.Interface.Models.Deployment;

/// <summary>
/// Contain config parameters for DeploymentTaskBroker
/// </summary>
/// <param name="TaskCheckInterval">A frequency for checking the database for unfinished tasks.</param>
public record DeploymentTaskBrokerConfig(TimeSpan TaskCheckInterval);
