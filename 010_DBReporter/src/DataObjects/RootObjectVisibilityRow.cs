/*
 * Holds a single object ID, with no base class, no inherited ID and no validation.
 */
namespace DBReporter.DataObjects
{
	using System;
	using System.Xml.Serialization;

	public class RootObjectVisibilityRow
	{
		private int _object;

		

		public int Object
		{
			get { return _object; }
			set { _object = value; }
		}
		public RootObjectVisibilityRow()
		{
			
		}
		public RootObjectVisibilityRow(int _object)
		{
			this.Object = _object;
		}


	}
}
