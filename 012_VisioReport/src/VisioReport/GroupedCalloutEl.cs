/*
 * Wraps a dropped callout's shape in a new Visio group when constructed; Ungroup dissolves that
 * group and returns the same callout for further setup.
 */
using Microsoft.Office.Interop.Visio;

namespace VisioReport
{
	class GroupedCalloutEl
	{
		public Shape Shape
		{
			get
			{
				return this.m_GroupedCalloutShape;
			}
			set
			{
				this.m_GroupedCalloutShape = value;
			}
		}

		public GroupedCalloutEl(CalloutEl callout)
		{
			this.m_Callout = callout;
			this.m_GroupedCalloutShape = this.m_Callout.Shape.Group();
		}

		public CalloutEl Ungroup()
		{
			this.m_GroupedCalloutShape.Ungroup();
			return this.m_Callout;
		}
		CalloutEl m_Callout;
		Shape m_GroupedCalloutShape;
	}
}
