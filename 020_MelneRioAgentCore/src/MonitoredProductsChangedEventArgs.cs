/*
 * Event data carrying the monitored products state before and after a change.
 */
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Core;

public record MonitoredProductsChangedEventArgs(
    MonitoredProductsInfo OldState,
    MonitoredProductsInfo CurrentState
);
