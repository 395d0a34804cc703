/*
 * Tests the task scheduler against a throwaway in-memory SQLite database. Helpers insert tasks
 * with schedule plans, optionally with a finished session that marks a last run. The scheduler is
 * given an Autofac container whose jobs are keyed by task type; it computes next run times and
 * runs due jobs. Because the scheduler opens its own contexts, each test first points
 * ReporterDbContext's static default options at a fresh database, and the collection attribute
 * keeps these tests from running alongside others that do the same.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Impl;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Xunit;

namespace Reporter.Tests;

// The scheduler opens its own ReporterDbContexts: they get 087's model on in-memory SQLite.
[Collection("ReporterDbContext default options")]
public class SchedulerTests : IDisposable
{
	/// <summary>
	/// Holds the shared-cache in-memory database open; the options set in the constructor name that
	/// database, and Dispose closes this connection after each test.
	/// </summary>
	private readonly SqliteConnection _keeper;

	/// <summary>
	/// xUnit builds a new instance per test, so each test starts with its own database holding only
	/// the task, session and session-log tables.
	/// </summary>
	public SchedulerTests()
	{
		ReporterDbContext.OverrideDefaultOptions(ReporterSqlite.Open(out _keeper, "Task", "TaskSession", "TaskSessionLog"));
	}

	public void Dispose() => _keeper.Dispose();

	/// <summary>
	/// Inserts a task through its own short-lived context and returns it with the key SaveChanges
	/// assigned, its modification date a week back. With lastRun given, a successful, committed
	/// session that starts and ends at that moment is attached; the periodic assertion below uses
	/// it as the previous run.
	/// </summary>
	private static TaskBase AddTask(SchedulePlan plan, TaskType type = TaskType.IndexesUpgrade, DateTime? lastRun = null)
	{
		using var db = new ReporterDbContext();
		var task = new TaskBase { TaskName = "t", TaskType = type, ScheduleSettings = plan, ModificationDate = DateTime.UtcNow.AddDays(-7) };
		if (lastRun is not null)
			task.Sessions.Add(new TaskSession { StartDate = lastRun, EndDate = lastRun, Status = ScheduleSessionStatus.Success, IsCommited = true });
		db.Tasks.Add(task);
		db.SaveChanges();
		return task;
	}

	/// <summary>
	/// Every plan is in UTC, so the expected times can be computed from DateTime.UtcNow without
	/// zone conversion.
	/// </summary>
	private static SchedulePlan Plan(ScheduleType type, DateTime at) => new() { ScheduleType = type, StartTime = at, TimeZoneId = "UTC" };

	/// <summary>
	/// Expected next run for a plan firing at at's time of day: start today at that time and step a
	/// day at a time until the moment is strictly after now and fits accepts it. With now Tuesday
	/// 11:00 and a Wednesday-only fits, today's 10:30 has passed, so the result is Wednesday 10:30.
	/// fits must accept some day or the loop never ends.
	/// </summary>
	private static DateTime Next(DateTime at, Func<DateTime, bool> fits)
	{
		var now = DateTime.UtcNow;
		var d = now.Date + at.TimeOfDay;
		while (d <= now || !fits(d))
			d = d.AddDays(1);
		return d;
	}

	[Fact]
	public async Task Scheduler_computes_next_runs_of_daily_weekly_and_monthly_plans_and_fires_a_due_job()
	{
		// Next uses only the time of day, 10:30; the date lies in the past.
		var at = new DateTime(2024, 1, 1, 10, 30, 0, DateTimeKind.Utc);
		var allMonths = Enum.GetValues<Month>();
		var weekly = Plan(ScheduleType.Daily, at);
		weekly.Daily = new SchedulePlanDaily { DaysOfWeek = [DayOfWeek.Wednesday] };
		var lastDay = Plan(ScheduleType.MonthlyDays, at);
		// The matching assertion treats day 32 as each month's last day: the expected date is one
		// whose following day is the 1st.
		lastDay.MonthlyDays = new SchedulePlanMonthlyDays { Months = allMonths, Days = [32] };
		var firstMonday = Plan(ScheduleType.MonthlyWeekDays, at);
		// A month's first Monday falls on day 1 to 7, the filter the matching assertion applies.
		firstMonday.MonthlyWeekDays = new SchedulePlanMonthlyWeekDays { Months = allMonths, DaysOfWeek = [DayOfWeek.Monday], DayOfWeekAppearance = [DayOfWeekAppearance.First] };
		var hourly = Plan(ScheduleType.Periodic, at);
		hourly.Periodically = new SchedulePlanPeriodical { Period = 1, Interval = ScheduleIntervalType.Hours };
		var lastRun = DateTime.UtcNow.AddMinutes(-90);

		var executed = new ConcurrentQueue<int>();
		var builder = new ContainerBuilder();
		// The scheduler resolves jobs by the task's type key, and AddTask defaults to
		// IndexesUpgrade; each execution records the id of the task it ran for.
		builder.Register(c => new RecordingJob(c.Resolve<IScheduleTaskSession>(), executed)).Keyed<IScheduleTaskInstance>(TaskType.IndexesUpgrade);
		using var container = builder.Build();
		using var scheduler = new Scheduler(container);

		// Each call inserts a new task, so all of these tasks are already in the database when the
		// scheduler starts below.
		async Task<DateTimeOffset?> NextRun(SchedulePlan plan, DateTime? last = null) =>
			await scheduler.GetOrCreateTask(AddTask(plan, lastRun: last)).GetNextRunTime();

		Assert.Equal(Next(at, d => d.DayOfWeek == DayOfWeek.Wednesday), (await NextRun(weekly))!.Value.UtcDateTime);
		Assert.Equal(Next(at, d => d.AddDays(1).Day == 1), (await NextRun(lastDay))!.Value.UtcDateTime);
		Assert.Equal(Next(at, d => d.DayOfWeek == DayOfWeek.Monday && d.Day <= 7), (await NextRun(firstMonday))!.Value.UtcDateTime);
		// A periodic plan keeps the grid of its last scheduled run: 90 minutes ago + 2 h.
		Assert.Equal(lastRun.AddHours(2), (await NextRun(hourly, lastRun))!.Value.UtcDateTime, TimeSpan.FromSeconds(1));
		var off = Plan(ScheduleType.Daily, at);
		off.Disabled = true;
		Assert.Null(await NextRun(off));

		// A periodic task that never ran is due now; the daily one waits for Wednesday 10:30.
		var due = AddTask(hourly);
		// Polls every 100 ms for up to 20 seconds, reading through a fresh no-tracking context
		// each time so the row reflects the scheduler's latest commit. The due task has no earlier
		// session, so the first one found is the scheduler's.
		scheduler.Start();
		var deadline = DateTime.UtcNow.AddSeconds(20);
		TaskSession session = null;
		while (session?.Status != ScheduleSessionStatus.Success && DateTime.UtcNow < deadline)
		{
			await Task.Delay(100);
			using var db = new ReporterDbContext();
			session = db.TaskSessions.AsNoTracking().FirstOrDefault(s => s.TaskId == due.Id);
		}
		// Stopping before the assertions keeps later runs from adding to executed.
		scheduler.Stop();

		// One execution, of the due task alone: none of the other tasks inserted above is expected
		// to run in this window.
		Assert.Equal([due.Id], executed.ToArray());
		Assert.Equal(ScheduleSessionStatus.Success, session!.Status);
		Assert.True(session.IsCommited);
		// The job reports no progress itself, so this 100 comes from outside the job.
		Assert.Equal(100, session.Progress);
	}

	[Fact]
	public async Task Session_raises_each_log_entry_once_while_the_progress_sync_runs()
	{
		// Each session log entry is held a moment after it is saved, so the sync's next tick sees it.
		var options = ReporterSqlite.Open(out var keeper, "Task", "TaskSession", "SessionLog");
		using var _ = keeper;
		// Every context opened without options from here on carries the interceptor.
		ReporterDbContext.OverrideDefaultOptions(new DbContextOptionsBuilder<ReporterDbContext>(options).AddInterceptors(new SlowLogSave()).Options);
		var raised = new ConcurrentQueue<string>();
		var builder = new ContainerBuilder();
		builder.Register(c => new LoggingJob(c.Resolve<IScheduleTaskSession>(), raised)).Keyed<IScheduleTaskInstance>(TaskType.IndexesUpgrade);
		using var container = builder.Build();
		using var scheduler = new Scheduler(container);
		scheduler.Start();

		// The plan fires every day, but its time was an hour ago, so the run below comes from
		// RunTask and not from the schedule.
		var daily = Plan(ScheduleType.Daily, DateTime.UtcNow.AddHours(-1));
		daily.Daily = new SchedulePlanDaily { DaysOfWeek = Enum.GetValues<DayOfWeek>() };
		var session = await scheduler.RunTask(AddTask(daily));
		await session.WaiterForFinish.WaitAsync();
		scheduler.Stop();

		// Sorting makes the check independent of which thread raised an entry; a duplicate or
		// missed entry fails it.
		Assert.Equal(Enumerable.Range(0, 5).Select(i => $"[Info]: entry {i}"), raised.OrderBy(d => d));
	}

	/// <summary>
	/// Delays the completion of an asynchronous save by 100 ms when the saved context tracks
	/// session log entries, so each entry is stored but not yet returned to its caller. Synchronous
	/// saves go through SavedChanges, which is not overridden, so they are not delayed.
	/// </summary>
	private sealed class SlowLogSave : SaveChangesInterceptor
	{
		public override async ValueTask<int> SavedChangesAsync(SaveChangesCompletedEventData eventData, int result, CancellationToken cancellationToken = default)
		{
			if (eventData.Context!.ChangeTracker.Entries<TaskSessionLog>().Any())
				await Task.Delay(100, cancellationToken);
			return result;
		}
	}

	/// <summary>
	/// Hands every raised log message to the test's queue, subscribing in its constructor before
	/// any entry is written.
	/// </summary>
	private sealed class LoggingJob : IScheduleTaskInstance
	{
		private readonly IScheduleTaskSession _session;

		public LoggingJob(IScheduleTaskSession session, ConcurrentQueue<string> raised)
		{
			_session = session;
			session.OnAddSessionLog += raised.Enqueue;
		}

		/// <summary>
		/// The 10 ms sync period is far shorter than the 100 ms hold on each entry, so the sync
		/// ticks several times while an entry sits saved but unreturned; entries are written one
		/// after another.
		/// </summary>
		public async Task Execute(IProgress<int> progress, CancellationToken cancel)
		{
			_session.SyncProgressFromDb(TimeSpan.FromMilliseconds(10));
			for (var i = 0; i < 5; i++)
				await _session.AddSessionLogInfoAsync($"entry {i}");
		}

		public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancel) => Task.CompletedTask;
	}

	/// <summary>
	/// Records which task it ran for and completes at once without reporting progress.
	/// </summary>
	private sealed class RecordingJob(IScheduleTaskSession session, ConcurrentQueue<int> executed) : IScheduleTaskInstance
	{
		public Task Execute(IProgress<int> progress, CancellationToken cancel)
		{
			executed.Enqueue(session.TaskId);
			return Task.CompletedTask;
		}

		public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancel) => Task.CompletedTask;
	}
}

/// <summary>
/// 087's model on a shared in-memory SQLite database with only the named tables created (the
/// model's full DDL is SQL Server's); the database lives as long as the keeper connection.
/// </summary>
internal static class ReporterSqlite
{
	public static DbContextOptions<ReporterDbContext> Open(out SqliteConnection keeper, params string[] tables)
	{
		// The Guid gives each call its own database name. Cache=Shared lets the keeper and every
		// context connection reach the same in-memory database. Foreign keys are off because the
		// tables they reference may not be created.
		var cs = $"Data Source=r{Guid.NewGuid():N};Mode=Memory;Cache=Shared;Foreign Keys=False";
		keeper = new SqliteConnection(cs);
		keeper.Open();
		var options = new DbContextOptionsBuilder<ReporterDbContext>().UseSqlite(cs).Options;
		using var db = new ReporterDbContext(DbPriority.Normal, options);
		// Only statements that begin exactly with CREATE TABLE, the quoted requested name and an
		// opening parenthesis run, so asking for Task does not also create TaskSession, and
		// indexes are skipped. The caller owns keeper; the returned options do not close it.
		foreach (var ddl in db.Database.GenerateCreateScript().Split(";"))
			if (tables.Any(t => ddl.Trim().StartsWith($"CREATE TABLE \"{t}\" (")))
				db.Database.ExecuteSqlRaw(ddl);
		return options;
	}
}
