namespace MelneRio.Collector.Interfaces
{
	/// <summary>
	/// The contract's types are declared in namespace MelneRio.Collector; callers import them as
	/// MelneRio.Collector.Interfaces, this assembly's name. Another assembly sees a namespace only
	/// if it holds a public type, so this type keeps that using valid.
	/// </summary>
	public static class ContractNamespace
	{
	}
}
