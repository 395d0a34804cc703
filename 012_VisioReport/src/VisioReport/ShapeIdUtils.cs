/*
 * Drops many Visio masters onto a page in one call and finds a shape again by the numeric ID that
 * a ShapeIdentity holds.
 */
using Microsoft.Office.Interop.Visio;
using System;
using System.Linq;

namespace VisioReport
{
	public static class ShapeIdUtils
	{
		public static ShapeIdentity[] DropManyShapesToZeroPoint(Array objectsToInstance, Page page)
		{
			// The array holds one x,y pair per object; every x is set to 5 and every y stays 0, so
			// all shapes land on the same point.
			Array visPageProps = new double[objectsToInstance.Length * 2];

			for (var i = 0; i < visPageProps.Length; i++)
			{
				if (i % 2 == 0)
				{
					visPageProps.SetValue(5, i);
				}
			}

			page.DropManyU(ref objectsToInstance, ref visPageProps, out Array dropped);
			return dropped.OfType<object>().Select(ShapeIdentity.FromShortObject).ToArray();
		}

		public static Shape GetShapeById(Page page, ShapeIdentity identity)
		{
			return page.Shapes.get_ItemFromID((int) identity.Value);
		}
	}
}
