/*
 * Holds settings shared by report generation in one static instance: the reports config, the user
 * notificator and a property getter. Initialize must run before Instance is read, or Instance
 * throws; each call replaces the instance and resets GenerationStartTime to now. Static helpers
 * create a configured Visio document and check free-edition access.
 */
using System;
using System.Xml.Serialization;
using System.Linq;
using System.Collections.Generic;
using Cyleno.Common;

namespace VisioReport
{
	public class Shared
	{
		public const string VisioExtension = "vsd";

		private static Shared _instance;

		public static Shared Instance
		{
			get
			{
				if (Shared._instance == null)
					throw new Exception("You should call Initialize");
				return Shared._instance;
			}
		}
		public VisioReportsConfig ReportsConfig
		{
			get;
		}

		public IUserNotificator UserNotificator
		{
			get;
		}

		public DataSets.VIPropGetter PropGetter
		{
			get;
		} = new DataSets.VIPropGetter();

		public static DateTime GenerationStartTime
		{
			get;
			private set;
		} = DateTime.MinValue;
		
		Shared(VisioReportsConfig visReportsConfig, IUserNotificator notificator)
		{
			this.ReportsConfig = visReportsConfig;
			this.UserNotificator = notificator;
			Shared.GenerationStartTime = DateTime.Now;
		}

		public static void Initialize(VisioReportsConfig reportsConfig, IUserNotificator notificator)
		{
			Shared._instance = new Shared(reportsConfig, notificator);
		}

		private static readonly List<string> AllowedIDsForFree = new List<string>(
			new[] {"VisioReportConfiguration", "VisioReportStorage", "VisioReportHyperV_Config", "VisioReportHyperV_Storage"}
		);

		public static Microsoft.Office.Interop.Visio.Document CreateDocumentUsingConfig(Microsoft.Office.Interop.Visio.Application visApp)
		{
			var retDoc = visApp.Documents.Add("");
			retDoc.PrintFitOnPages = true;
			// A PaperSize of 0 takes the new document's paper size and writes it back into the
			// config, so later documents reuse it.
			if (Shared.Instance.ReportsConfig.PaperSize != 0)
			{
				retDoc.PaperSize = (Microsoft.Office.Interop.Visio.VisPaperSizes) Shared.Instance.ReportsConfig.PaperSize;
			}
			else
			{
				Shared.Instance.ReportsConfig.PaperSize = (int)retDoc.PaperSize;
			}
			return retDoc; ;
		}
		public static bool IsAllowedInFreeEdition(DataSets.DataSetVi.DataTableReportsRow repRow)
		{
			// Exact, case-sensitive match against the four IDs listed above.
			return AllowedIDsForFree.Contains(repRow.ReportId);
		}
	}
}
