/*
 * Pairs a byte object type code with a property number. It has no base class and no inherited ID,
 * and both values are stored without any check.
 */
namespace DBReporter.DataObjects
{
	using System.Xml.Serialization;

	public class PropertyObjectTypeRow
	{
		private byte _objectType;
		private int _property;

		

		public byte ObjectType
		{
			get { return _objectType; }
			set { _objectType = value; }
		}
		
		public int Property
		{
			get { return _property; }
			set { _property = value; }
		}
		public PropertyObjectTypeRow()
		{
			
		}
		public PropertyObjectTypeRow(byte _objectType, int _property)
		{
			this.ObjectType = _objectType;
			this.Property = _property;
		}


	}
}
