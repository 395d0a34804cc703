/*
 * Answers simple questions about monitored products from a MonitoredProductsInfo snapshot.
 */
using MelneRio.Agent.Interface.Models.Products;

// ReSharper disable once CheckNamespace
namespace MelneRio.Agent.Interface.Extensions
{
    public static class MonitoredProductsInfoExtensions
    {
        public static bool IsOnPrimaryVbr(this MonitoredProductsInfo info)
        {
            // True when high availability is off, so a standalone server counts as primary.
            return !info.Vbr.HighAvailability.HighAvailabilityEnabled ||
                info.Vbr.HighAvailability.Role == VbrHighAvailabilityRole.Primary;
        }

        public static bool IsVbrInstalled(
            this MonitoredProductsInfo info, out string productId)
        {
            // A null id becomes empty, so the out value is never null. The result is true only for
            // a non-empty id.
            productId = info.Vbr.ProductId ?? string.Empty;
            return !string.IsNullOrEmpty(productId);
        }
        
        public static bool IsEnterpriseManagerInstalled(
            this MonitoredProductsInfo info, out string productId)
        {
            productId = info.Em.ProductId ?? string.Empty;
            return !string.IsNullOrEmpty(productId);
        }
    }
}
