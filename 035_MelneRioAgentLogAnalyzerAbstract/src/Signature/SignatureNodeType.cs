/*
 * Lists the kinds of node a signature can be built from: inputs, alarms, text patterns, groups,
 * negation, and the filters.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature
{
    public enum SignatureNodeType
    {
        /// <summary>
        /// Zero is the enum's default, so an unset field reads as Unknown; the members after it are
        /// 1 to 14 in order.
        /// </summary>
        Unknown = 0,
        NodeInput,
        NodeAlarm,
        NodeTextPattern,
        NodeGroupAnd,
        NodeGroupOr,
        NodeLogicalNot,
        FilterByAgentVersion,
        FilterByLogFileName,
        FilterByMaxDispersion,
        FilterByVbrPrivateFix,
        FilterByVbrServerType,
        FilterByVbrVersion,
        FilterByNamedVariable,
        FilterByVbrPlatform
    }
}
