/*
 * Pairs a method name with a member type.
 */
namespace MelneRio.Collector
{
	public interface IMemberPredicate
	{
		string MethodName { get; }
		EMemberType Type { get; }
	}
}
