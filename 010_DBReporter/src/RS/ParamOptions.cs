namespace DBReporter.RS
{
	/// <summary>
	/// One chosen value for a report parameter, keyed by ExtensionItemParameterId; a multi-value
	/// selection presumably needs several instances.
	/// </summary>
	public class ReportParameterValues{
		public int ExtensionItemParameterId{
			get;
			set;
		}

		public string AdditionalValue{
			get;
			set;
		}

		public string Value{
			get;
			set;
		}
	}

	/// <summary>
	/// Группирует параметры, необходимые для учета передачи экстра-параметров (например выбора нескольких значений в dropdown), управления таймаутом, dashboard и другое
	/// </summary>
	class ParamOptions
	{
		/// <summary>
		/// All values are fixed at construction; getter-only properties cannot change afterwards,
		/// so a new instance is needed per request.
		/// </summary>
		public ParamOptions( int timeOut, bool useRdlParams, bool dashboardSnapshot, bool scheduling, string sid )
		{
			TimeOut = timeOut;
			UseRdlParams = useRdlParams;
			DashboardSnapshot = dashboardSnapshot;
			Scheduling = scheduling;
			Sid = sid;
		}

		public int TimeOut{ 
			get;
		}

		public bool UseRdlParams{
			get;
		}

		public bool DashboardSnapshot{
			get;
		}

		public bool Scheduling{
			get;
		}

		public string Sid{
			get;
		}
	}
}
