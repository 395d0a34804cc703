/*
 * Wraps a WMI job object as a task, polling it to translate its JobState into a TaskState and a
 * finished flag. A null job counts as finished at once, with State left Undefined. WaitForFinished
 * polls about once a second until the job finishes, and throws if it times out. Cancel does
 * nothing, and the IMoRef Type and Value are always empty.
 */
using System;
using MelneRio.DataProvider.Api;
using System.Management;

namespace MelneRio.DataProvider.HyperV.Inventory
{
	internal class VmManagementTask : ITask, IMoRef
	{
		protected IMoRef m_Entity;
		public TaskState State { get; private set; } = TaskState.Undefined;

		private ManagementObject m_Task;

		public VmManagementTask(ManagementObject task)
		{
			m_Task = task;

			if (m_Task == null)
			{
				IsFinished = true;
				return;
			}

			reloadPrivate();
		}

		/// <summary>
		/// Refreshes the job via Get. A ManagementException marks the task finished, but JobState
		/// is still read from whatever data the object already holds.
		/// </summary>
		private void reloadPrivate()
		{
			try
			{
				m_Task.Get();
			}
			catch (ManagementException)
			{
				IsFinished = true;
			}

			// The property is unboxed as UInt16, so any other stored type throws
			// InvalidCastException.
			JobState jobState = (JobState)(UInt16)m_Task["JobState"];
			// A job that ends in Terminated, Killed or Exception finishes the task as Error; other
			// JobState values leave State as it was and IsFinished false, so waiting goes on.
			switch (jobState)
			{
				case JobState.Starting:
					State = TaskState.Queued;
					break;

				case JobState.Running:
					State = TaskState.Running;
					break;

				case JobState.Completed:
					State = TaskState.Success;
					IsFinished = true;
					break;

				case JobState.Terminated:
				case JobState.Killed:
				case JobState.Exception:
					State = TaskState.Error;
					IsFinished = true;
					break;
			}
		}

		#region ITask Members

		public object Result { get; }

		public bool IsCancellable { get; }

		#endregion

		#region IMoRef Members

		public IMoRef Entity
		{
			get { return m_Entity; }
		}

		public string Type
		{
			get { return string.Empty; }
			set { }
		}

		public string Value
		{
			get { return string.Empty; }
			set { }
		}

		#endregion

		#region DPAPITask Members

		public bool IsFinished { get; private set; }

		public void Cancel()
		{
		}

		/// <summary>
		/// Elapsed seconds are rounded by Convert.ToInt32, half to even. With a 3-second timeout,
		/// 2.4 s rounds to 2 and polling continues, while 2.6 s rounds to 3 and it stops. A timeout
		/// of 0 or less never polls and throws unless the task is already finished.
		/// </summary>
		public virtual void WaitForFinished(int i_secTimeout)
		{
			DateTime startTime = DateTime.Now;

			while (!IsFinished && Convert.ToInt32((DateTime.Now - startTime).TotalSeconds) < i_secTimeout)
			{
				reloadPrivate();
				System.Threading.Thread.Sleep(1000);
			}

			if (!IsFinished)
				throw new Exception("VM direct operation has timed out");
		}

		public void Reload()
		{
			reloadPrivate();
		}

		#endregion

		private enum JobState : ushort
		{
			Starting = 3,
			Running = 4,
			Completed = 7,
			Terminated = 8,
			Killed = 9,
			Exception = 10
		}
	}
}
