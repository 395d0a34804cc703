/*
 * Same shape as IMemberPredicate: a method name paired with a member type.
 */
namespace MelneRio.Collector
{
	public interface IMemberPredicateResource
	{
		string MethodName { get; }
		EMemberType Type { get; }
	}
}
