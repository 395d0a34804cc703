using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using Cyleno.Common;
using DataSets;

namespace VisioReport
{
	internal static class ShapesArranger
	{
		/// <summary>
		///Arranges Visio objects as a square.
		/// </summary>
		/// <param name="shapesArray"></param>
		/// <returns></returns>
		public static Space ArrangeShapesAsSquare(ICollection<VisioObject> shapesArray)
		{
			// Every cell of the grid takes the size of the largest shape, so mixed shapes never
			// overlap.
			GetSizeOfBiggestShapeInArray(shapesArray, out double height, out double width);
			return ArrangeShapesAsSquare(shapesArray, height, width);
		}
		/// <summary>
		/// Gets the size of the biggest shape in array. This shapes are going to be located in squares and needs to know square size.
		/// </summary>
		/// <param name="shapeArray">Array of shapes.</param>
		/// <param name="maxHeight">Calculated square height.</param>
		/// <param name="maxWidth">Calculated square width.</param>
		public static void GetSizeOfBiggestShapeInArray(ICollection<VisioObject> shapeArray, out double maxHeight, out double maxWidth)
		{
			// Starts at zero, so an empty collection, or one where every size read fails, gives a
			// 0 x 0 cell.
			maxHeight = 0;
			maxWidth = 0;

			foreach (var vo in shapeArray)
			{
				try
				{
					var height = vo.Shape.GetShapeHeightMm();
					var width = vo.Shape.GetShapeWidthMm();

					if (height > maxHeight) maxHeight = height;
					if (width > maxWidth) maxWidth = width;
				}
				catch (Exception ex)
				{
					// A shape whose size cannot be read is logged and skipped; it then takes no
					// part in the cell size.
					Log.Exception(ex);
				}
			}
		}

		private static Space ArrangeShapesAsSquare(ICollection<VisioObject> shapesArray, double maxHeight, double maxWidth)
		{
			return ArrangeShapesAsSquare(shapesArray, maxHeight, maxWidth, null);
		}

		/// <summary>
		/// Arranges the shapes in square.
		/// </summary>
		/// <param name="shapesArray">The shapes array.</param>
		/// <param name="maxHeight">Calculated square height.</param>
		/// <param name="maxWidth">Calculated square width.</param>
		/// <param name="sel">Selection.</param>
		/// <returns></returns>
		public static Space ArrangeShapesAsSquare(ICollection<VisioObject> shapesArray, double maxHeight, double maxWidth, Selection sel)
		{
			//Calculate square stripe
			var length = Math.Ceiling(Math.Sqrt(Convert.ToDouble(shapesArray.Count)));

			using (var enumerator = shapesArray.GetEnumerator())
			{
				// The enumerator is advanced by hand so one stream of items can be cut into rows
				// without indexing the collection.
				bool moveNextState = enumerator.MoveNext();
				double row = 0;

				while (moveNextState)
				{
					// Each row holds at most length shapes; the last row may be short. For 10
					// shapes length is 4, giving rows of 4, 4 and 2.
					for (var i = 0; i < (int)length && moveNextState; i++)
					{
						var vObject = enumerator.Current;
						// A null entry still takes its grid slot, leaving a gap in the layout.
						if (vObject != null)
						{
							try
							{
								//select single shape
								if (sel != null)
								{
									sel.Select(vObject.Shape, (short)VisSelectArgs.visSelect);
								}

								var x = vObject.Shape.GetShapePinXmm();
								var y = vObject.Shape.GetShapePinYmm();

								// The offset is added to each shape's current pin, so shapes
								// should start from a common point, such as the one used by
								// DropManyShapesToZeroPoint.
								x = x + (maxWidth * i) + (VisioLayout.DefaultSpaceHorMm * i);
								y = y + (maxHeight * row) + (VisioLayout.DefaultSpaceVertMm * row);

								// A failed move is logged and the loop goes on, so the rest of the
								// grid is still laid out.
								vObject.Shape.SetShapePinXYmm(x, y);
							}
							catch (Exception ex)
							{
								Log.Exception(ex);
							}
						}

						moveNextState = enumerator.MoveNext();
					}
					row++;
				}

				// Width uses the full row length even when the last row is short; with no shapes,
				// length and row are both 0 and the size is 0 x 0.
				double totalWidth = (length * maxWidth) + (length * VisioLayout.DefaultSpaceHorMm);

				return new Space((row * maxHeight) + (row * VisioLayout.DefaultSpaceVertMm), totalWidth, Space.Unit.millimetre);
			}
		}
	}
}
