/*
 * Serializable layout settings. The constructor's defaults are the radial_center_to_center style,
 * medium depth, shapes 0.5625 in apart vertically and 1 in horizontally, and 2.5 mm both ways from
 * connectors to shapes and between connectors.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace VisioReport
{
	[Serializable]
	public class LayoutConfig
	{
		public DEPTH Depth { get; set; }
		public string Style { get; set; }
		public Space SpaceBetweenShapes { get; set; }
  		public Space SpaceConnectorToShapes { get; set; }
		public Space SpaceConnectorToConnector { get; set; }
 
		public LayoutConfig()
		{
			Style = "radial_center_to_center";
			Depth = DEPTH.MEDIUM;
			SpaceBetweenShapes = new Space(0.5625, 1.0, Space.Unit.inch);
			SpaceConnectorToShapes = new Space(2.5, 2.5, Space.Unit.millimetre);
			SpaceConnectorToConnector = new Space(2.5, 2.5, Space.Unit.millimetre);
		}
	}
}
