namespace MelneRio.Collector
{
	/// <summary>
	/// Made by IClassInternal.CreateRecordFactory for a class's records.
	/// </summary>
	public interface IRecordFactory
	{
	}
}
