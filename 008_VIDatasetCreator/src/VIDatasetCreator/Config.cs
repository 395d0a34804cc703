/*
 * Groups report-generation options for the dataset creator: per-format and Visio report flags,
 * caption and callout settings, emulation settings, fixed interval constants with range-check
 * helpers, and a method that records the registry path in ReporterRegistrySettings.
 */
using Utilities;

namespace VIDatasetCreator
{
    public class Config
    {
        /// <summary>
        /// The default of 7200 lies inside the MIN..MAX bounds of 3600 and 86400, while the ESX
        /// value of 300 falls below MIN.
        /// </summary>
        public const int DEFAULT_VI_PERFOMANCE_DATA_INTERVAL = 7200;
        public const int MIN_VI_PERFOMANCE_DATA_INTERVAL = 3600;
        public const int MAX_VI_PERFOMANCE_DATA_INTERVAL = 86400;
        public const int VI_PERFOMANCE_DATA_INTERVAL_FOR_ESX = 300;
        public const string VI_PERFOMANCE_DATA_INTERVAL_KEYNAME = "VIPerfomanceDataInterval";

        public static readonly int ObjectAuditIntervalHour = 3;
        public static readonly int TaskOptionsForObjectAudit = 50;

		public bool
			generateRTFReport,
			generateXMLInventoryReport,
			generateXMLStorageReport,
			generatePDFReport;

		public struct VisioConfig
		{
			public bool
				generateNetworkReport,
				generateStorageReport,
				generateConfigurationReport,
				generateVMotionReport,
                generateStorageFreeSpaceReport;
			public bool isAnySelected
			{
				get
				{
					// True when at least one of the five flags is set, so a default VisioConfig
					// reports false.
					return generateNetworkReport | generateStorageReport | generateConfigurationReport | generateVMotionReport | generateStorageFreeSpaceReport;
				}
			}
		}

		public VisioConfig
			generateVisioReports;

		public string
			reportCaption = "";

		public bool
			includeCallouts;

		public bool emulationMode;
		public int emulationInsts = defaultEmulationInsts;
		public const int defaultEmulationInsts = 100;

		public static bool snapshotsTimeOutValid(int timeout)
		{
			// Open range: 1 through 999 pass, while 0, negatives and 1000 fail;
			// emulationsInstsValid applies the same bounds, which the default of 100 satisfies.
			return timeout > 0 && timeout < 1000;
		}

		public static bool emulationsInstsValid(int numInsts)
		{
			return numInsts > 0 && numInsts < 1000;
		}
        
        /// <summary>
        /// Only the registry path is stored; write is not read here.
        /// </summary>
        public void SetParametersFromRegistry(string regPath, bool write)
        {
            ReporterRegistrySettings.ServiceRegPath = regPath;            
        }
    }
}
