/*
 * Drops a callout master on a Visio page and glues its first control handle to another shape's
 * center. It then fills the callout's text with fields that show that shape's property labels and
 * values. Drop must run first, because every other member works on the shape it creates.
 */
using System;
using Microsoft.Office.Interop.Visio;
using Cyleno.Common;

namespace VisioReport
{
	public class CalloutEl
	{
		public CalloutEl(VisioObject visObj)
		{
			this.m_VisObj = visObj;
		}

		/// <summary>
		/// X cell of the first row in the Controls section; CtlY is the matching Y cell. Both need
		/// Drop to have run.
		/// </summary>
		private Cell CtlX
		{
			get { return this.Shape.get_CellsSRC((short) VisSectionIndices.visSectionControls, 0, 0); }
		}

		private Cell CtlY
		{
			get { return this.Shape.get_CellsSRC((short) VisSectionIndices.visSectionControls, 0, 1); }
		}

		/// <summary>
		/// Reads each current formula and writes it back inside GUARD, so the glued handle position
		/// is not overwritten later. A second call would nest another GUARD.
		/// </summary>
		void GuardCallout()
		{
			var xFormula = this.CtlX.FormulaU;
			this.CtlX.FormulaU = string.Format("GUARD({0})", xFormula);

			var yFormula = this.CtlY.FormulaU;
			this.CtlY.FormulaU = string.Format("GUARD({0})", yFormula);
		}

		/// <summary>
		/// Example: a shape named Host'1 and row 2 give 'Host''1'!Prop.Row_2.Label&amp;":
		/// "&amp;'Host''1'!Prop.Row_2.Value&amp;"\n", with quotes in the name doubled.
		/// </summary>
		string FormatFieldFormula(Shape shape, int indexRow)
		{
			return string.Format("'{0}'!Prop.Row_{1}.Label&\": \"&'{0}'!Prop.Row_{1}.Value&\"\n\"",
				shape.NameU.Replace("'", "''"), indexRow);
		}

		void PropsToFields(Shape shape, VisObjProperty[] props)
		{
			if (props == null || props.Length == 0)
				return;
			Characters labelChar = this.Shape.Characters;
			string propFormulaU = string.Empty;
			int addChars = 0;
			for (int i = 0; i < props.Length; i++)
			{
				var prop = props[i];
				if (!prop.ShowInCallout)
					continue;
				// Each field starts where the previous one ended. The row number is the position
				// in props plus one, so hidden properties still use up their numbers.
				labelChar.Begin = addChars;
				propFormulaU = FormatFieldFormula(shape, i + 1);
				int fieldLen = propFormulaU.Length + 1;
				labelChar.End += fieldLen;
				try
				{
					labelChar.AddCustomFieldU(propFormulaU, 0);
				}
				catch (Exception e)
				{
					var  message = new System.Text.StringBuilder();
					message.AppendLine("Shape name: " + shape.NameU);
					message.AppendLine("FieldFormula: " + propFormulaU);
					message.AppendLine("Prop name: " + prop.Name);
					message.AppendLine("Prop label: " + prop.Label);
					message.AppendLine("Prop value: " + prop.PropertyValue);
					Log.Exception(e, message.ToString());
					//если ошибка, рисование продолжается 
					Shared.Instance.UserNotificator.StopCounting();
					Shared.Instance.UserNotificator.AddLog(e.Message);
					Shared.Instance.UserNotificator.StartCounting();
				}
				addChars = labelChar.End;
			}
		}

		// вставка каллаута на страницу
		public void Drop(Page page)
		{
			Master calloutMaster = Stencils.CylenoStencil.MainCallout;
			this.m_Shape = page.Drop(calloutMaster, 6d, 0d);
		}
		Cell GetShapesCenter(Shape shape)
		{
			//Center
			return shape.get_CellsSRC((short) VisSectionIndices.visSectionObject, (short) VisRowIndices.visRowAlign, (short) VisCellIndices.visAlignCenter);
		}

		public void SetElement(Shape shape, VisObjProperty[] props)
		{
			Cell shapeCenter = this.GetShapesCenter(shape);
			// Gluing comes before GuardCallout so that the glue formula is what gets guarded.
			this.CtlX.GlueTo(shapeCenter);



			PropsToFields(shape, props);

			GuardCallout();
		}

		public void Initialize()
		{
			m_VisObj.SetCallout(this);
		}
		public string Caption
		{
			get
			{
				return this.m_Caption;
			}
			set
			{
				this.m_Caption = value;
			}
		}
		public Shape Shape
		{
			get
			{
				return this.m_Shape;
			}
		}

		public void Destroy()
		{
			this.m_Shape.Delete();
		}

		Shape m_Shape;
		string m_Caption;
		VisioObject m_VisObj;
	}
}
