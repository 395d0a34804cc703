/*
 * Read-only pair of an integer id and a name, both set by the constructor.
 */
namespace Cyleno.Visoap
{
	public class Baseline
	{
		private int _id;

		private string _name;

		public int Id => _id;

		public string Name => _name;

		public Baseline(int id, string name)
		{
			_id = id;
			_name = name;
		}
	}
}
