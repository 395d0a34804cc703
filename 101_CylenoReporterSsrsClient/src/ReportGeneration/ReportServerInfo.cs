/*
 * Holds the edition and version reported by a report server.
 */
using System;

namespace Cyleno.Reporter.SsrsClient.ReportGeneration {
	public class ReportServerInfo {
		public ReportServerEdition Edition { get; set; }
		public Version Version { get; set; }
	}
}
