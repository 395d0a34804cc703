/*
 * Records describing an agent's full status and the old and new values carried by its change
 * notifications.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Host.Database;
using MelneRio.Agent.Interface.Models;
using Microsoft.Extensions.Caching.Memory;
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Host.AgentManagement;

public record AgentFullStatus(
    AgentStatusInfo AgentInfo,
    MonitoredProductsInfo ProductsInfo,
    Dictionary<SatelliteId, SatelliteStatusInfo> Satellites);

/// <summary>
/// Passed with AgentStatusChangedEvent, and the package distributor reacts when NewStatus is
/// Connected.
/// </summary>
public record struct AgentStatusChange(
    Enums.AgentStatus OldStatus,
    Enums.AgentStatus NewStatus);

public record struct AgentInfoChange(
    AgentStatusInfo OldStatus,
    AgentStatusInfo NewStatus);

public record struct MonitoredProductsChange(
    MonitoredProductsInfo OldInfo,
    MonitoredProductsInfo NewInfo);
