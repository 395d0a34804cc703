/*
 * Reads string tags attached to a channel endpoint and turns them into typed values, a
 * log-friendly summary or disposable contract holders. TryGetTag is the lookup that the role and
 * database id readers use. It returns false with a null value when the endpoint has no tags at
 * all. Bad tag values never throw: the role reader falls back to the caller's default and the
 * database id reader returns false.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using MelneRio.Agent.Interface.Models.Products;
using MelneRio.Agent.Interface.Network;
using Cyleno.SPP.Communication;

// ReSharper disable once CheckNamespace
namespace MelneRio.Agent.Interface.Extensions
{
    public static class ChannelEndpointExtensions
    {
        public static VbrHighAvailabilityRole GetVbrHighAvailabilityRoleOrDefault(
            this ChannelEndPoint endPoint,
            VbrHighAvailabilityRole defaultRole)
        {
            var result = defaultRole;
            // A missing tag leaves the caller's default in place.
            if (endPoint.TryGetTag("TagVbrHaRole", out var tagValue))
            {
                try
                {
                    // Enum.Parse is case-sensitive here and also accepts numeric text such as "1".
                    // Any text it rejects is swallowed by the catch, so the default is kept.
                    result = Enum.Parse<VbrHighAvailabilityRole>(tagValue);
                }
                catch
                {
                    // ignore
                }
            }

            return result;
        }

        public static bool TryGetVbrDbInstanceId(this ChannelEndPoint endPoint, [NotNullWhen(true)] out Guid? vbrDbInstanceId)
        {
            vbrDbInstanceId = null;

            // Both the tag lookup and Guid.TryParse must succeed, otherwise the output stays null
            // and the method returns false.
            if (endPoint.TryGetTag("TagVbrDbInstanceId", out var tagValue) &&
                Guid.TryParse(tagValue, out var dbInstanceId))
            {
                vbrDbInstanceId = dbInstanceId;
            }

            return vbrDbInstanceId != null;
        }

        public static string GetTagsInfo(this InvocationContext context)
        {
            return context?.EndPoint?.GetTagsInfo() ?? "";
        }

        public static string GetTagsInfo(this ChannelEndPoint endPoint)
        {
            // A null endpoint, null tags or an empty tag set all give an empty string.
            if (endPoint?.Tags == null || endPoint.Tags.Count == 0)
            {
                return "";
            }

            // Without a non-empty AgentId, every tag is dumped as Key=Value joined by ", ", e.g.
            // "a=1, b=2".
            if (!endPoint.Tags.TryGetValue("AgentId", out string agentId) || string.IsNullOrEmpty(agentId))
            {
                return string.Join(", ", endPoint.Tags.Select(t => $"{t.Key}={t.Value}"));
            }

            // A missing host or version stays null and prints as empty text, e.g. agent[42]- from
            // "".
            endPoint.Tags.TryGetValue("AgentHost", out string agentHost);
            endPoint.Tags.TryGetValue("AgentVersion", out string agentVersion);

            return $"agent[{agentId}]-{agentVersion} from \"{agentHost}\"";
        }

        public static bool TryGetTag(
            this ChannelEndPoint endPoint,
            string tagName,
            [NotNullWhen(true)] out string tagValue)
        {
            // This pattern requires Tags to be non-null and to hold at least one entry.
            if (endPoint.Tags is {Count: > 0})
            {
                return endPoint.Tags.TryGetValue(tagName, out tagValue!);
            }

            tagValue = null;

            return false;
        }

        public static VcfDisposableContractHolder<TContract> GetDisposableProxyFor<TContract>(this ChannelEndPoint channelEndPoint)
            where TContract : class
        {
            return new VcfDisposableContractHolder<TContract>(channelEndPoint);
        }

        public static VcfDisposableContractHolder<TContract> GetDisposableProxyFor<TContract>(
            this ChannelEndPoint channelEndPoint, string pierName)
            where TContract : class
        {
            return new VcfDisposableContractHolder<TContract>(channelEndPoint, pierName);
        }
    }
}
