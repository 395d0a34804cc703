/*
 * Wraps a PSHelper built for one server to fetch baselines and per-host baseline compliance
 * statuses. It logs before each call and logs the count returned. The container constructor
 * forwards the container's host, user, password and port, and Dispose disposes the helper.
 */
using DataSets;
using DBCommon;
using Serilog;
using Cyleno.StructuredLogging;
using System;
using Cyleno.Visoap;
using VISoap.PSHelper;
using Utilities;

using System.Collections.Generic;

namespace Cyleno.Retriever.TaskThreads.EnumeratingThread
{
	public class ETPSDataRetriever : IDisposable
	{
		PSHelper _psHelper;
		string _serverName;

		public ETPSDataRetriever(EvteToContainer cont) : this(cont.Host, cont.User, cont.Password, cont.Port)
		{
		}
		public ETPSDataRetriever(string serverName, string user, string password, int port)
		{
			_serverName = serverName;
			_psHelper = new PSHelper(serverName, user, password, port);
		}

		public IList<Baseline> GetBaselines()
		{
			BaseLog.WriteInfo("Trying to collect baselines for {0}", _serverName);

			IList<Baseline> baselines = _psHelper.GetBaselines();
			BaseLog.WriteInfo("{0} baselines collected for {1}", baselines.Count, _serverName);

			return baselines;
		}

		public IList<HostBaselineStatus> GetHostsBaselinesStatus()
		{
			BaseLog.WriteInfo("Trying to collect compliances for hosts and baselines in {0}", _serverName);

			IList<HostBaselineStatus> statuses = _psHelper.GetHostsBaselinesStatus();
			BaseLog.WriteInfo("{0} compliances collected for {1}", statuses.Count, _serverName);

			return statuses;
		}

		public void Dispose()
		{
			_psHelper.Dispose();
		}
	}
}
