using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Request
{
	/// <summary>
	/// An action on the main store's context (Reset and the other requests of this namespace).
	/// </summary>
	internal abstract class RequestAction : Database.RequestAction<Context>
	{
	}
}
