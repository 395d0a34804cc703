/*
 * Abstract descriptor whose indexer passes reads and writes by id to the subclass's Get and Set,
 * and which can create a Server.
 */
namespace MelneRio.Collector.Data;

internal abstract class Descriptor
{
	protected abstract object Get(object id);

	protected abstract void Set(object id, object value);

	public abstract Server CreateServer();

	public object this[object id]
	{
		get { return Get(id); }
		set { Set(id, value); }
	}

	public class Feature
	{
		private int Id_;

		private string Name_;

		private object Value_;

		public Feature(int id, string name, object value)
		{
			Id_ = id;
			Name_ = name;
			Value_ = value;
		}
	}
}
