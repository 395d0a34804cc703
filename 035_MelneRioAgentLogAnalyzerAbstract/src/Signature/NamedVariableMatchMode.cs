/*
 * Match modes for named-variable filters: equality, inequality, value match and four orderings.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public enum NamedVariableMatchMode
{
    Equals,
    NotEquals,
    ValueMatch,
    Greater,
    GreaterOrEqual,
    Less,
    LessOrEqual
}
