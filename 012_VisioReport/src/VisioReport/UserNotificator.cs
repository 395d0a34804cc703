/*
 * Adapts a Notificator to IUserNotificator for progress messages, percentages and final results.
 * Running updates and result reports restore the stored main message code before using the
 * notificator and read it back afterwards, carrying it between calls. A nonzero code from a
 * running update raises CancelException.
 */
using System;
using System.Linq;
using ReportWriters;

namespace VisioReport
{
	public class UserNotificator : IUserNotificator
	{
		/// <summary>
		/// Stays -1 until set, and would show as -1 in step messages.
		/// </summary>
		public int StepCount
		{
			get;
			set;
		} = -1;

		private readonly Notificator _notificator;
		private string _notificationMessageCode;
		private bool _doCounting;

		public UserNotificator(Notificator notificator)
		{
			_notificator = notificator;
			_notificationMessageCode = notificator.GetMainMessageCode();
		}

		public void LogNotificator()
		{
			Cyleno.Common.Log.Message(this._notificator.GetLogString());
		}
		// обновляет текущий прогресс
		public void AddLog(string message, string description)
		{
			var messageToShow = message;
			if (_doCounting)
			{
				CurrentStep++;
				messageToShow = string.Format("Step {0} of {1}: {2}", CurrentStep, StepCount, message);
			}
			this._notificator.InitMainMessageByCode(this._notificationMessageCode);
			// Starting at -1 means that an exception swallowed from FireRunning still ends in
			// CancelException.
			int procReportCode = -1;
			try
			{
				this._notificator.FireRunning(messageToShow, description, 0, out procReportCode);
			}
			catch (Exception)
			{
			}

			this._notificationMessageCode = this._notificator.GetMainMessageCode();
			if (procReportCode != 0)
				throw new CancelException();
		}

		//progress from 0 to 100
		public void SetProgress(int progress)
		{
			// Unlike AddLog, this lets exceptions from FireRunning propagate.
			this._notificator.InitMainMessageByCode(this._notificationMessageCode);
			int procReportRes;
			this._notificator.FireRunning(progress, out procReportRes);
			this._notificationMessageCode = this._notificator.GetMainMessageCode();
			if (procReportRes != 0)
				throw new CancelException();
		}
        
		public int GetProgress()
		{
			return _notificator.CurrentProgress;
		}

		public void AddLog(string message)
		{
			this.AddLog(message, message);
		}

		public void CompleteOperation()
		{
			var args = new CompleteOperationArgs();
			// Sends the current step counters in a custom event named Addin.
			args.StepInfo = new StepInfo() {CurrentStep = CurrentStep, StepCount = StepCount};
			_notificator.FireCustomEvent("Addin", args);
		}

		public void StopWorking(Result res, string msg)
		{
			this._notificator.InitMainMessageByCode(this._notificationMessageCode);
			// Result values other than these three fire nothing here; the result event below is
			// fired whatever the result.
			switch (res)
			{
				case Result.Error:
					this._notificator.FireError(msg);
					break;
				case Result.Success:
					this._notificator.FireSuccess();
					break;
				case Result.Warning:
					this._notificator.FireWarning(msg);
					break;
			}
			this._notificationMessageCode = this._notificator.GetMainMessageCode();
			this._notificator.InitMainMessageByCode(this._notificationMessageCode);
			this._notificator.FireResultEvent();
			this._notificationMessageCode = this._notificator.GetMainMessageCode();
		}
		/// <summary>
		/// StepInfo and CompleteOperationArgs carry the step counters, serialized as XML elements.
		/// </summary>
		[Serializable()]
		public class StepInfo
		{
			[System.Xml.Serialization.XmlElementAttribute()]
			public int CurrentStep
			{
				get;
				set;
			}
			[System.Xml.Serialization.XmlElementAttribute()]
			public int StepCount
			{
				get;
				set;
			}
		}
		
		[Serializable()]
		public class CompleteOperationArgs : EventArgs
		{
			[System.Xml.Serialization.XmlElementAttribute()]
			public StepInfo StepInfo
			{
				get;
				set;
			}
		}
		public int CurrentStep
		{
			get;
			set;
		}
		
		/// <summary>
		/// Counting only changes how AddLog numbers its messages.
		/// </summary>
		public void StartCounting()
		{
			this._doCounting = true;
		}

		public void StopCounting()
		{
			this._doCounting = false;
		}

		public string RetrieveCustomString()
		{
			return this._notificator.FireRetrieveCustomString();
		}
	}
}
