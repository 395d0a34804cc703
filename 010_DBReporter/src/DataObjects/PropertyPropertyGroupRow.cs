/*
 * Links a property to a property group by two integer IDs. It has no base class, no inherited ID
 * and no checks on either value.
 */
namespace DBReporter.DataObjects
{
	using System.Xml.Serialization;

	public class PropertyPropertyGroupRow
	{
		private int _propertyGroup;
		private int _property;

		

		public int PropertyGroup
		{
			get { return _propertyGroup; }
			set { _propertyGroup = value; }
		}
		
		public int Property
		{
			get { return _property; }
			set { _property = value; }
		}
		public PropertyPropertyGroupRow()
		{
			
		}
		public PropertyPropertyGroupRow(int _propertyGroup, int _property)
		{
			this.PropertyGroup = _propertyGroup;
			this.Property = _property;
		}


	}
}
