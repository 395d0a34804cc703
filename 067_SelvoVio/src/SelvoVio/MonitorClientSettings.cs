/*
 * Supplies the built-in default for each monitor client setting as a static read-only property. It
 * also has three scalability predicates and a cache-clearing call, all of which go through
 * Module1. Most defaults are fixed literals. OverallTimeDeltaDefault and the VTree latency and
 * threshold defaults instead choose between two numbers based on Module1.idw() or Module1.idy(),
 * and they ask again on every read, so they follow whatever those calls report at that moment.
 * Every member shown is static, so callers never need an instance.
 */
using System.Runtime.InteropServices;
using SelvoVio.GenericType;

namespace SelvoVio
{
	public partial class MonitorClientSettings
	{
		/// <summary>
		/// Protected, so code outside this class and its subclasses cannot create an instance with
		/// new, and nothing here needs one.
		/// </summary>
		protected MonitorClientSettings()
		{
		}
	
		/// <summary>
		/// U1 marshals the bool as a single byte for native callers; every bool getter in this
		/// class carries the same attribute. The result is exactly what Module1.idw() returns.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsTypicalScalability()
		{
			return Module1.idw() != false;
		}
	
		/// <summary>
		/// Same shape as IsTypicalScalability but reads Module1.idy(), which is also the call the
		/// VTree defaults further down branch on.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsAdvancedScalability()
		{
			return Module1.idy() != false;
		}
	
		/// <summary>
		/// Reads Module1.idv(); no default in this class depends on this call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsBackupOnlyScalability()
		{
			return Module1.idv() != false;
		}
	
		/// <summary>
		/// Passes two handles to Module1.idl one after the other, the one from get_legacy_db_handle
		/// first and then the one from get_handle. Both are fetched when the call runs, not stored.
		/// </summary>
		public static unsafe void ClearCache()
		{
			Module1.idl(get_legacy_db_handle());
			Module1.idl(get_handle());
		}
	
		public static int wndmaxDefault
		{
			get
			{
				return 3;
			}
		}
	
		public static int wndleftDefault
		{
			get
			{
				return 0;
			}
		}
	
		public static int wndtopDefault
		{
			get
			{
				return 0;
			}
		}
	
		public static int wndrightDefault
		{
			get
			{
				return 0;
			}
		}
	
		public static int wndbottomDefault
		{
			get
			{
				return 0;
			}
		}
	
		/// <summary>
		/// Not a literal: it returns the current value of Legacy_ServiceHost, so this default
		/// changes whenever that value does.
		/// </summary>
		public static string LastUsedServerDefault
		{
			get
			{
				return Legacy_ServiceHost;
			}
		}
	
		public static int MaxLastUsedServersDefault
		{
			get
			{
				return 0;
			}
		}
	
		public static bool HideBvNamesInLimitedScopeDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static int LogLevelDefault
		{
			get
			{
				return 1;
			}
		}
	
		public static int MaxCompressedLogFilesDefault
		{
			get
			{
				return 10;
			}
		}
	
		public static bool MinimizeToTrayDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static int PoolSizeDefault
		{
			get
			{
				return 20;
			}
		}
	
		public static int CacheSizeDefault
		{
			get
			{
				return 10;
			}
		}
	
		public static bool AllowMultMonitorsDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		/// <summary>
		/// Picks 60 when Module1.idw() is true and 15 otherwise; because the check runs on each
		/// read, the answer can differ between calls if Module1's result changes.
		/// </summary>
		public static int OverallTimeDeltaDefault
		{
			get
			{
				return Module1.idw() ? 60 : 15;
			}
		}
	
		public static string SshClientDefault
		{
			get
			{
				return "";
			}
		}
	
		public static string RdpClientDefault
		{
			get
			{
				return "";
			}
		}
	
		public static bool ShowDeletedNodesDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static int SummaryMaxEventsDefault
		{
			get
			{
				return 15;
			}
		}
	
		public static int SummaryMaxEventStatsDefault
		{
			get
			{
				return 15;
			}
		}
	
		public static bool ShowReadonlyWarningDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool ShowLimitedScopeWarningDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static int BackupMaxChartBarsDefault
		{
			get
			{
				return 5;
			}
		}
	
		public static bool LatencyTweaksEnableDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static bool HideBalloonDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static int MaxEventsPerPageDefault
		{
			get
			{
				return 24;
			}
		}
	
		public static int MaxAlarmsPerPageDefault
		{
			get
			{
				return 13;
			}
		}
	
		public static int MaxSubAlarmsPerParentDefault
		{
			get
			{
				return 100;
			}
		}
	
		public static int OutOfSpaceThresholdDefault
		{
			get
			{
				return 10;
			}
		}
	
		public static int MaxNestingLevelDefault
		{
			get
			{
				return 2;
			}
		}
	
		public static bool FullPieLabelsDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static int SlideShowModeDefault
		{
			get
			{
				return 0;
			}
		}
	
		public static bool SlideShowAlarmOnlyDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static int GraphicsResolutionDefault
		{
			get
			{
				return 300;
			}
		}
	
		public static int TopsMaxObjectCountDefault
		{
			get
			{
				return 10;
			}
		}
	
		public static bool UseNewSummaryAlarmsLoaderDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool ShowAdditionalToolTipInfoDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool EnableAutoUpdateAlarmHistoryDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool EnableClearAlarmHistoryDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static bool HideExcludedByUserObjectsDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool HideExcludedByLicenseObjectsDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool HideEmptyResourcePoolsDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool EnableIncrementalPaintTreeDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool ShowAverageSamplePointsOnGraphDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static bool HideDatastoreHorizontalSuppressButtonDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool HideSummaryAlarmTablesDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static bool PipePumpMessagesDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		public static bool TreeRedrawPumpMessagesDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		public static int SubalarmNameColumnMaxLinesDefault
		{
			get
			{
				return 6;
			}
		}
	
		public static bool GuestHostnameOverIpPreferenceDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		public static bool RedirectAddServerActionToWebClientDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		public static bool VTreeUseIdleUpdateThreadDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
	
		/// <summary>
		/// Returns 60000 when Module1.idy() is true and 10000 otherwise, recomputed on every read
		/// like the two VTree threshold defaults below.
		/// </summary>
		public static int VTreeIdleThreadLatencyDefault
		{
			get
			{
				return Module1.idy() ? 60000 : 10000;
			}
		}
	
		public static int VTreeIdleUpdateLatencyDefault
		{
			get
			{
				return 10;
			}
		}
	
		public static int VTreeItemUpdateLatencyDefault
		{
			get
			{
				return 0;
			}
		}
	
		public static int VTreePacketSizeDefault
		{
			get
			{
				return 50;
			}
		}
	
		public static int VTreeScrollableSpaceDefault
		{
			get
			{
				return 50;
			}
		}
	
		public static int VTreeVScrollIncItemsDefault
		{
			get
			{
				return 1;
			}
		}
	
		public static int VTreeHScrollIncPixelsDefault
		{
			get
			{
				return 50;
			}
		}
	
		/// <summary>
		/// Doubles from 10000 to 20000 when Module1.idy() is true.
		/// </summary>
		public static int VTreeUpdateTreeThresholdTicksDefault
		{
			get
			{
				return Module1.idy() ? 20000 : 10000;
			}
		}
	
		/// <summary>
		/// Has the widest spread of the mode-dependent defaults: 1000 normally and 60000, sixty
		/// times larger, when Module1.idy() is true.
		/// </summary>
		public static int VTreeUpdateItemThresholdTicksDefault
		{
			get
			{
				return Module1.idy() ? 60000 : 1000;
			}
		}
	
		public static bool BvLimitedScopeEnabledDefault
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}
	
		/// <summary>
		/// Visible only to this class and its subclasses and always returns "localhost".
		/// LastUsedServerDefault does not use this property; it reads Legacy_ServiceHost instead.
		/// </summary>
		protected static string Legacy_ServiceHostDefault
		{
			get
			{
				return "localhost";
			}
		}
	}
}
