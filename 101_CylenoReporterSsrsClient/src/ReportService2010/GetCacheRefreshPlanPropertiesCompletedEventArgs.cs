using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Cyleno.Reporter.SsrsClient.ReportService2010 {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GetCacheRefreshPlanPropertiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		private object[] results;

		internal GetCacheRefreshPlanPropertiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
				base(exception, cancelled, userState) {
			this.results = results;
		}

		public string Result {
			get {
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}

		public string LastRunStatus {
			get {
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[1]));
			}
		}

		public Cyleno.Reporter.SsrsClient.ReportService2010.CacheRefreshPlanState State {
			get {
				this.RaiseExceptionIfNecessary();
				return ((Cyleno.Reporter.SsrsClient.ReportService2010.CacheRefreshPlanState)(this.results[2]));
			}
		}

		public string EventType {
			get {
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[3]));
			}
		}

		public string MatchData {
			get {
				this.RaiseExceptionIfNecessary();
				return ((string)(this.results[4]));
			}
		}

		public Cyleno.Reporter.SsrsClient.ReportService2010.ParameterValue[] Parameters {
			get {
				this.RaiseExceptionIfNecessary();
				return ((Cyleno.Reporter.SsrsClient.ReportService2010.ParameterValue[])(this.results[5]));
			}
		}
	}
}
