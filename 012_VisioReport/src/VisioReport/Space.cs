/*
 * A vertical and horizontal distance stored in inches; the millimetre properties convert by 25.4,
 * so 2.5 mm is kept as about 0.0984 in. Any unit other than inch is taken as millimetres.
 */
using System;
namespace VisioReport {
	[Serializable]
	public class Space {
		public enum Unit
		{
			inch,
    		millimetre
		}
		public Space(double vert, double hor, Unit unit)
		{
			switch (unit)
			{
				case Unit.inch:
					VertIn = vert;
					HorIn = hor;
					break;
				default:
					VertMm = vert;
					HorMm = hor;
					break;
			}
		}

		public Space()
		{
			
		}


		public double VertIn
		{
			get;
			set; //inch (=2.54 cm)
		}

		public double HorIn
		{
			get;
			set; //inch (=2.54 cm)
		}

		public double VertMm
		{
			get { return VertIn*25.4; } //millimetre (=0.1 cm)
			set { VertIn = value/25.4; }
		}

		public double HorMm
		{
			get { return HorIn*25.4; } //millimetre (=0.1 cm)
			set { HorIn = value/25.4; }
		}

	}


}
