/*
 * Hands out channel tokens to dispensers, bounded by shared quotas and by a plan of how many
 * tokens each dispenser may hold. Callers register dispensers and quotas, then call Take. Take
 * queues a claim for its dispenser and returns a task that later completes with a token, or with
 * null on cancellation or dispenser release. ProcessClaims runs every minute from a background job
 * and is also forced, at most once per 500 ms, after Take and Release. When flagged it rebuilds
 * the plan through a linear program solved by Simplex, revokes tokens above the plan and issues
 * tokens round-robin while every relevant quota can reserve a slot. _sync guards the dispenser map
 * and the token set, and an interlocked flag keeps ProcessClaims to one run at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Local.Log;
using Dust = MelneRio.Collector.Foundation.Apus.Dust;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection
{
    internal partial class Distributor : Apus.Connection.Distributor, IDistributorService
    {
        /// <summary>
        /// Wait between periodic runs of ProcessClaimsJob: 1000 × 60 ms, one minute.
        /// </summary>
        private const int ProcessClaimsDelayMs = 1000 * 60;
        /// <summary>
        /// Minimum gap between two forced runs, enforced by DelayResetFlag clearing
        /// _forcedProcessDelayFlag only after this many milliseconds.
        /// </summary>
        private const int ProcessClaimsForceLagMs = 500;
        /// <summary>
        /// Quotas keyed by name; concurrent because EnsureQuota and ReleaseQuota take no lock.
        /// </summary>
        private readonly ConcurrentDictionary<string, Quota> _quotas = new ConcurrentDictionary<string, Quota>();
        /// <summary>
        /// Registered dispensers by id; every read and write happens under _sync.
        /// </summary>
        private readonly Dictionary<ulong, Dispenser> _dispensers = new Dictionary<ulong, Dispenser>();
        /// <summary>
        /// Tokens issued and not yet released, across all dispensers; guarded by _sync and
        /// snapshotted per owner at the start of ProcessClaims.
        /// </summary>
        private readonly HashSet<ChannelToken> _tokens = new HashSet<ChannelToken>();
        private readonly object _sync = new object();
        /// <summary>
        /// FIFO queue of pending claims per dispenser id, created lazily by Take and removed by
        /// ReleaseDispenser.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, ConcurrentQueue<TokenClaim>> _claims = new();

        private readonly Collector _Collector;
        private readonly IManagerService _Manager;
        private readonly string _Name;
        private readonly Dust.CancellationNode _Termination;
        private readonly Log.Log _Log;
        /// <summary>
        /// Planned token count per dispenser from the last SharikovPP run; null until the first
        /// ProcessClaims, which is why that run always builds a plan.
        /// </summary>
        private Dictionary<Dispenser, int>? _currentPlan;
        /// <summary>
        /// Set when a dispenser is released or a queue becomes empty or new. The next ProcessClaims
        /// rebuilds the plan and clears the flag.
        /// </summary>
        private bool _needNewPlan;
        /// <summary>
        /// Background loop started by the constructor and tied to the termination node.
        /// </summary>
        private readonly Task _claimsProcessor;
        /// <summary>
        /// 0 when idle, 1 while ProcessClaims runs; set by compare-exchange in both the periodic
        /// job and the forced path so the two never overlap.
        /// </summary>
        private int _processClaimsFlag;
        /// <summary>
        /// 1 from the start of a forced run until ProcessClaimsForceLagMs after it ends; forced
        /// requests arriving meanwhile are dropped.
        /// </summary>
        private int _forcedProcessDelayFlag;
        /// <summary>
        /// Rate-limits the plan log to one report per plan period.
        /// </summary>
        private readonly Reporter<Dictionary<ulong, List<ChannelToken>>, TimeSpan> _planReporter;

        /// <summary>
        /// Wires logging and the plan reporter, then starts the periodic claims job at once;
        /// construction time is measured and logged.
        /// </summary>
        public Distributor(Collector collector, IManagerService manager, Dust.CancellationNode termination)
        {
            // Name
            string _CreateName() => (_Manager as IManagerNamingService).CreateName(IManagerNamingService.Component.Distributor);
            // Plan period
            TimeSpan _GetPlanPeriod() => (_Manager as IManagerRegistryService).DistributorPlanPeriod;

            var sw = System.Diagnostics.Stopwatch.StartNew();
            _Collector = collector;
            _Manager = manager;
            // _CreateName reads the _Manager field, so it can only run after _Manager is assigned
            // on the line above.
            _Name = _CreateName();
            _Termination = termination;
            
            var logManager = _Collector.Inventory.GetSync<LogManager>("Log.Manager");
            _Log = logManager.Get("Connections");
            // The plan period is read once here; later changes to the registry value do not reach
            // this reporter.
            _planReporter = new Reporter<Dictionary<ulong, List<ChannelToken>>, TimeSpan>(_GetPlanPeriod(), LogReportPlan, _Termination);
            _claimsProcessor = _Termination.Action(ProcessClaimsJob);

            sw.Stop();

            _Log.Info().Header($"{_Name}: constructed", sw.Elapsed).Commit();
        }

        /// <summary>
        /// Writes one block per planned dispenser, ordered by id, with planned versus currently
        /// assigned counts and the dispenser's request statistics. It runs only through
        /// _planReporter from ProcessClaims, after _currentPlan has been set.
        /// </summary>
        private Task LogReportPlan(Dictionary<ulong, List<ChannelToken>> tokens, TimeSpan span, CancellationToken cancellation)
        {
            if (_currentPlan!.Any() && !cancellation.IsCancellationRequested)
            {
                var builder = _Log.Info().Header($"{_Name}: The plan has been prepared.", span);

                foreach (var current in _currentPlan.OrderBy(x => x.Key.Id))
                {
                    // Counts only assigned tokens among those grouped under this dispenser, so
                    // revoked or otherwise unassigned tokens are not reported as allocated.
                    var allocated = tokens.TryGetValue(current.Key.Id, out var allocatedTokens) ? allocatedTokens.Count(token => token.IsAssigned) : 0;
                    var planned = current.Value;
                    var pending = current.Key.PendingRequests;
                    var working = current.Key.ProcessingRequests;
                    var completed = current.Key.CompletedRequests;

                    var minimal = LogTools.Sec(TimeSpan.FromMilliseconds(current.Key.MinRequestDuration));
                    var average = LogTools.Sec(TimeSpan.FromMilliseconds(current.Key.AverageRequestDuration));
                    var maximal = LogTools.Sec(TimeSpan.FromMilliseconds(current.Key.MaxRequestDuration));
                    var median = "n/a";

                    builder = builder
                        .Line(current.Key.Name, $"{current.Key.Status} {completed}/{average}")
                        .Columns().Left("Times:").Right("Requests:")
                        .Columns().Left("  minimal", minimal ?? "").Right("  planned", $"{planned}")
                        .Columns().Left("  average", average ?? "").Right("  allocated", $"{allocated}")
                        .Columns().Left("  maximal", maximal ?? "").Right("  pending", $"{pending}")
                        .Columns().Left("  median", median ?? "").Right("  working", $"{working}")
                        .Columns().Left().Right("  completed", $"{completed}");
                }

                return builder.Async().Commit();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Sleeps a minute, then runs ProcessClaims unless a forced run holds the flag, in which
        /// case this round is skipped.
        /// </summary>
        private async Task ProcessClaimsJob(CancellationToken cancellation)
        {
            while (cancellation.IsCancellationRequested == false)
            {
                // A cancellation here throws outside the try block and ends the job.
                await Task.Delay(ProcessClaimsDelayMs, cancellation);
                if (Interlocked.CompareExchange(ref _processClaimsFlag, 1, 0) != 0)
                    continue;

                try
                {
                    // Errors other than cancellation are logged and the loop continues; the flag
                    // is released in finally either way.
                    await ProcessClaims(cancellation);
                }
                catch (Exception exception) when (exception is not OperationCanceledException)
                {
                    _Log.Error().Header($"Claims processing failed due to an exception")
                        .Line($"├─ Type", $"{exception.GetType()}")
                        .Line($"└─ Message", $"'{exception.Message}'")
                        .Line(exception.StackTrace!)
                        .Commit();
                }
                finally
                {
                    Interlocked.Exchange(ref _processClaimsFlag, 0);
                }
            }
        }

        /// <summary>
        /// Triggered without awaiting by Take and Release. It returns at once if a run is already
        /// in progress or a forced run happened within the last ProcessClaimsForceLagMs. Claims
        /// left behind wait for the next trigger or the minute job.
        /// </summary>
        private async Task ForceProcessClaims()
        {
            if (Interlocked.CompareExchange(ref _processClaimsFlag, 1, 0) != 0)
                return;

            try
            {
                // Checked only after taking the run flag, and the outer finally frees that flag
                // even when this early return is taken.
                if (Interlocked.CompareExchange(ref _forcedProcessDelayFlag, 1, 0) != 0)
                    return; // No, thanks

                try
                {
                    // Scopes the run to a unit issued by the termination node, so shutdown cancels
                    // it.
                    using var cancel = await _Termination.IssueUnit();
                    await ProcessClaims(cancel.Token);
                }
                finally
                {
                    // The throttle flag is cleared later in the background, not here.
                    DelayResetFlag();
                }
            }
            finally
            {
                Interlocked.Exchange(ref _processClaimsFlag, 0);
            }
        }

        // [sync]
        private async Task ProcessClaims(CancellationToken cancellation)
        {
            // Runs one distribution pass: optionally rebuilds the plan, trims over-plan tokens,
            // then issues tokens to queued claims, one per dispenser per round. Rounds repeat
            // until no token is issued. The result is reported through _planReporter.
            var sw = System.Diagnostics.Stopwatch.StartNew();
            // A plan is built on the first run and whenever Take or ReleaseDispenser has set
            // _needNewPlan.
            var newPlanFlag = _currentPlan == null || _needNewPlan;
            if (newPlanFlag)
            {
                _needNewPlan = false;
                _currentPlan = SharikovPP(cancellation);
            }

            // Existing tokens grouped by dispenser
            var requests = new Dictionary<ulong, List<ChannelToken>>();
            // Snapshot under the lock; later token additions in this pass update both _tokens and
            // this grouping.
            lock (_sync)
            {
                foreach (var token in _tokens)
                {
                    if (!requests.ContainsKey(token.OwnerId))
                    {
                        requests[token.OwnerId] = new List<ChannelToken>();
                    }
                    requests[token.OwnerId].Add(token);
                }
            }

            // If the plan has been updated, we have to check the current tokens issue over the limit due to the new plan.
            // We have to revoke the latest tokens. So, the users of the tokens being revoked should request new tokens.
            if (newPlanFlag)
            {
                // Only after a rebuild: a dispenser holding more tokens than its new plan loses
                // the surplus.
                foreach (var plan in _currentPlan!)
                {
                    cancellation.ThrowIfCancellationRequested();
                    if (requests.TryGetValue(plan.Key.Id, out var assignedTokens) && assignedTokens.Count > plan.Value)
                    {
                        // Ascending issue date, so the loop below revokes the earliest-issued
                        // tokens. Example: 5 tokens and a plan of 3 revoke indices 0 and 1.
                        assignedTokens.Sort((l, r) => l.IssueDate.CompareTo(r.IssueDate));
                        for (var i = 0; i < assignedTokens.Count - plan.Value; ++i)
                        {
                            if (!assignedTokens[i].IsRevoked)
                            {
                                // Revoked tokens stay in the grouping, so their count still blocks
                                // new issues for this dispenser in the rounds below.
                                assignedTokens[i].Revoke();
                            }
                        }
                    }
                }
            }

            // Each round gives at most one token to each dispenser and then moves on, so capacity
            // is shared round-robin. A round that issues nothing and adds no newly delayed
            // dispenser ends the loop.
            var iterationRequired = false;
            // Dispensers whose quota reservation failed in this pass; the first failure per
            // dispenser forces one more round, repeats do not.
            var delayRequired = new HashSet<ulong>();
            do
            {
                iterationRequired = false;
                foreach (var plan in _currentPlan!)
                {
                    cancellation.ThrowIfCancellationRequested();
                    // A dispenser already at or above its planned count gets nothing more. With no
                    // tokens at all it is not skipped, even if its plan is zero.
                    if ((requests.TryGetValue(plan.Key.Id, out var assignedTokens) && assignedTokens.Count >= plan.Value))
                    {
                        continue; // Seems like the plan is finished for the current dispenser.
                    }

                    // The queue may already be gone if ReleaseDispenser ran after the plan was
                    // built.
                    if (!_claims.TryGetValue(plan.Key.Id, out var claims))
                    {
                        continue; // Unexpected, but it seems like the dispenser was released in the middle, let's ignore this value 
                    }

                    // We have to honor the dequeue and the rest of the code at one go, so it's done synchronously
                    while (true)
                    {
                        // Breaking here ends this dispenser; the next plan entry then throws at
                        // the cancellation check.
                        if (cancellation.IsCancellationRequested)
                            break;
                        if (!claims.TryDequeue(out var claim))
                            break; // No more claims for the dispenser, let's go to the next one
                        // A canceled claim is dropped: it is not re-enqueued in finally, and its
                        // promise was already set to null by TokenClaim.
                        if (claim.Canceled)
                            continue;
                        // Slots still listed here when finally runs are rolled back, so the list
                        // is cleared once slots are committed or freed.
                        var reservedSlots = new List<(QuotaSlot, Quota)>();

                        try
                        {
                            // One slot is reserved in every quota this dispenser holds a share of;
                            // a dispenser with no quotas needs no slot.
                            foreach (var quota in _quotas.Values.Where(quota => quota.IsShareholder(claim.Dispenser)))
                            {
                                reservedSlots.Add((quota.Reserve(), quota));
                            }

                            cancellation.ThrowIfCancellationRequested();
                            // If any quota is exhausted, the whole claim waits: finally rolls back
                            // the slots that did succeed and puts the claim at the back of its
                            // queue.
                            if (!reservedSlots.TrueForAll(x => x.Item1.State == QuotaSlotState.Reserved))
                            {
                                // HashSet.Add returns true only the first time, so a dispenser
                                // blocked twice in one pass does not by itself keep the loop
                                // going.
                                iterationRequired |= delayRequired.Add(plan.Key.Id);
                                break;
                            }

                            // The token is created for the claim's dispenser, which matches
                            // plan.Key because the claim came from that dispenser's queue.
                            var token = new ChannelToken(claim.Dispenser.Id);

                            lock (_sync)
                            {
                                _tokens.Add(token);
                            }

                            foreach (var reservedSlot in reservedSlots)
                            {
                                // Binds each reserved slot to the new token before the caller can
                                // receive it.
                                reservedSlot.Item2.Commit(reservedSlot.Item1, token);
                            }

                            // Fails when the promise was already completed with null by
                            // cancellation or release. The token is then withdrawn and its slots
                            // freed instead of being delivered.
                            if (!claim.Promise.TrySetResult(token))
                            {
                                lock (_sync)
                                {
                                    _tokens.Remove(token);
                                }

                                foreach (var reservedSlot in reservedSlots)
                                {
                                    reservedSlot.Item2.Free(token);
                                }
                            }
                            else
                            {
                                // First token for this dispenser in the pass; the grouping gains
                                // an entry so later rounds see the count.
                                if (assignedTokens == null)
                                {
                                    requests[plan.Key.Id] = assignedTokens = new List<ChannelToken>();
                                }

                                assignedTokens.Add(token);
                                // Clearing the claim keeps finally from re-enqueuing a delivered
                                // claim.
                                claim = null;
                            }

                            // Slots are committed or freed by now; clearing stops finally from
                            // rolling them back.
                            reservedSlots.Clear();
                            // After one issue, move to the next dispenser and request another
                            // round.
                            iterationRequired = true;
                            break;
                        }
                        catch (OperationCanceledException)
                        {
                            // Rethrown so the caller sees the cancellation; finally still returns
                            // the claim to its queue and rolls back slots.
                            throw;
                        }
                        catch (Exception)
                        {
                            // Unexpected
                            break;
                        }
                        finally
                        {
                            // Re-enqueues at the tail, so a claim that could not be served loses
                            // its place behind newer claims.
                            if (claim is not (null or { Canceled: true }))
                            {
                                claims.Enqueue(claim);
                            }

                            foreach (var reservedSlot in reservedSlots)
                            {
                                reservedSlot.Item2.Rollback(reservedSlot.Item1);
                            }
                        }
                    }
                }
            } while (iterationRequired && !cancellation.IsCancellationRequested);

            sw.Stop();
            // Forwarded to the reporter, which drops it unless a plan period has passed since the
            // last report.
            await _planReporter.Report(requests, sw.Elapsed, cancellation);
        }
        

        /// <summary>
        /// Builds the per-dispenser token plan. It first caps each dispenser by its own
        /// non-canceled claims and by a per-quota fair share, then refines the figures with a
        /// linear program that maximizes the total tokens. If the program turns out infeasible, the
        /// capped figures are returned.
        /// </summary>
        private Dictionary<Dispenser, int> SharikovPP(CancellationToken cancellation)
        {
            var requests = new Dictionary<Dispenser, int>();
            var quotas = new Dictionary<Quota, int>(); // quota requests
            var D = Array.Empty<Dispenser>();
            lock (_sync)
            {
                foreach (var d in _dispensers)
                {
                    if (_claims.TryGetValue(d.Key, out var claims))
                    {
                        // Only dispensers that have a claim queue get into the plan; the lock
                        // keeps _dispensers stable while it is read.
                        requests[d.Value] = claims.Count(x => !x.Canceled);
                    }
                }
            }

            foreach (var q in _quotas)
            {
                // Limits are copied as int and become the right-hand sides of the quota rows.
                quotas[q.Value] = (int)q.Value.Limit;
            }

            var rnd = new Random();
            // Возьмем всех ША и случайным образом расположим их
            D = requests.Select(x => x.Key).OrderBy(x => rnd.Next()).ToArray();

            // Найдем всех владельцев квот (ШК)
            var Q = quotas.Select(x => x.Key).ToArray();

            // Зададим число переменных и ограничений
            var vars = D.Length * 2 + Q.Length;
            // One row per constraint plus the objective row, one column per variable plus column 0
            // for right-hand sides. Example: 2 dispensers and 1 quota give vars 5 and a 6 × 5
            // table, with T in columns 1–2 and z in columns 3–4.
            var table = new double[vars + 1, D.Length * 2 + 1];

            // Функция расчета максимального количества токенов,
            // который может владелец квоты (ШК) выдать ША, не нарушив данную квоту (правило Д5)
            int Eleven(Quota q)
            {
                // Largest claim count among dispensers sharing the quota; Max would throw on none,
                // but callers only ask for quotas that have a shareholder in D.
                return D.Where(q.IsShareholder).Max(d => requests[d]);
            }

            // Функция расчета,
            // скольким ША владелец квоты (ШК) может выдать не менее какого-то количества токенов,
            // не нарушив данную квоту (правило Д5)
            int Eighteen(Quota q, int x)
            {
                if (x > 0)
                {
                    // Number of sharing dispensers that asked for at least x tokens.
                    return D.Where(q.IsShareholder).Count(d => requests[d] >= x);
                }
                else
                {
                    return 0;
                }
            }

            // Функция расчета,
            // какое суммарное количество выделенных токенов среди ШК, которые имеют к ША какое-то отношение,
            // должно быть минимальным, чтобы нарушить данную квоту (правило Д5)
            int Eleventh(Quota q, int x)
            {
                if (x > Eleven(q))
                {
                    return int.MaxValue;
                }

                // Sums Eighteen for 1..x, which equals the total of min(request, x) over sharing
                // dispensers: the tokens used if each gets up to x.
                return Enumerable.Range(1, x).Aggregate(0, (s, i) => s + Eighteen(q, i));
            }

            // Функция расчета максимального количества токенов,
            // которое ШК может выдать всем ША, которые имеют к нему отношение, не нарушив данную квоту (Д5)
            int Eighth(Quota q)
            {
                // Finds the largest per-dispenser cap whose total still fits the limit. Example:
                // limit 5, requests 4 and 2: caps 1, 2 and 3 total 2, 4 and 5, cap 4 totals 6, so
                // the result is 3.
                for (int i = 0; i <= Eleven(q); i++)
                {
                    if (Eleventh(q, i + 1) > (long)(ulong)q.Limit)
                    {
                        return i;
                    }
                }

                // Reached only if even int.MaxValue fits within the limit.
                return 0;
            }

            var result = new Dictionary<Dispenser, int>();
            // Заполняем таблицу
            for (int j = 0; j < D.Length; j++)
            {
                cancellation.ThrowIfCancellationRequested();
                // Итоговый результат
                var r = requests[D[j]];
                // Проверяем все квоты ШК при том условии, что D[j] является одним из владельцев квот правило Д5
                foreach (var q in Q)
                {
                    if (q.IsShareholder(D[j]))
                    {
                        // The dispenser's cap is the smallest fair share over all quotas it
                        // belongs to, never above its own claim count.
                        r = Math.Min(r, Eighth(q));
                    }
                }

                result[D[j]] = r;

                // Ограничение №1 ША
                table[j, 0] = r; // Заполняем первый столбец коэффициентами из правой части

                // Row j reads T_j − z_j ≤ r, with r the capped figure.
                table[j, j + 1] = 1; // (T-z)
                table[j, D.Length + j + 1] = -1; // (-Теперь+z)

                // Ограничение №2 ША
                table[D.Length + j, 0] = requests[D[j]]; // Заполняем первый столбец коэффициентами из правой части
                // Row D.Length + j reads T_j ≤ the dispenser's claim count.
                table[D.Length + j, j + 1] = 1; // (T)

                // Целевая функция
                table[vars, j + 1] = -1; // (−Tj)
            }

            // Ограничения ШК
            for (int i = 0; i < Q.Length; i++)
            {
                // Заполняем первый столбец коэффициентами из правой части
                table[D.Length * 2 + i, 0] = quotas[Q[i]];
                for (int j = 0; j < D.Length; j++)
                {
                    if (Q[i].IsShareholder(D[j]))
                    {
                        // Quota row: the sum of T over sharing dispensers must not exceed the
                        // quota limit.
                        table[D.Length * 2 + i, j + 1] = 1; // (X)
                    }
                }
            }

            // Null means the solution failed the constraint check in Simplex; the table is then
            // logged row by row.
            var optimalResult = Simplex(table, cancellation);

            if (optimalResult == null)
            {
                _Log.Error($"Found infeasible LP:");
                for (int i = 0; i < table.GetLength(0); i++)
                {
                    string line = "";
                    for (int j = 0; j < table.GetLength(1); j++)
                    {
                        line += $"{table[i,j]} ";
                    }
                    _Log.Error(line);
                }

                return result;
            }

            for (int i = 0; i < D.Length; i++)
            {
                // Reads T_j from the first D.Length entries; the cast truncates fractional values
                // toward zero.
                result[D[i]] = (int)optimalResult[i];
            }

            return result;
        }

        /// <summary>
        /// Tableau simplex for maximization: column 0 holds right-hand sides, the last row holds
        /// negated objective coefficients. It pivots until no objective entry is negative and
        /// returns the structural variable values. The result is null if they break any row of the
        /// source.
        /// </summary>
        private static double[]? Simplex(double[,] source, CancellationToken cancellation)
        {
            cancellation.ThrowIfCancellationRequested();
            var rows = source.GetLength(0);
            var cols = source.GetLength(1);
            // One slack column is added for each constraint row, that is every row except the
            // objective.
            var table = new double[rows, cols + rows - 1];

            bool IsOptimal()
            {
                cancellation.ThrowIfCancellationRequested();
                // cols is captured and reassigned after the slacks are added, so this check, like
                // FindPivotCol, also covers the slack columns.
                for (int i = 1; i < cols; i++)
                {
                    if (table[rows - 1, i] < 0) return false;
                }

                return true;
            }

            // Most negative objective entry enters the basis; ties keep the lowest column.
            int FindPivotCol()
            {
                int pivotCol = 1;
                for (int i = 2; i < cols; i++)
                {
                    if (table[rows - 1, i] < table[rows - 1, pivotCol])
                    {
                        pivotCol = i;
                    }
                }

                return pivotCol;
            }

            // Ratio test: among rows with a positive entry in the pivot column, picks the smallest
            // right-hand side to entry ratio. Row 0 is the default when none is positive.
            int FindPivotRow(int pivotCol)
            {
                int pivotRow = 0;
                for (int i = 0; i < rows - 1; i++)
                {
                    if (table[i, pivotCol] > 0)
                    {
                        pivotRow = i;
                        break;
                    }
                }

                for (int i = pivotRow + 1; i < rows - 1; i++)
                {
                    if (table[i, pivotCol] > 0 &&
                        (table[i, 0] / table[i, pivotCol]) < (table[pivotRow, 0] / table[pivotRow, pivotCol]))
                    {
                        pivotRow = i;
                    }
                }

                return pivotRow;
            }

            // Sized from the source width minus column 0, so only the original variables are
            // reported, never slacks.
            double[] optimalSolution = new double[cols - 1];
            List<int> basicVariables = new List<int>();

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    table[i, j] = source[i, j];
                }

                // False only for the objective row, which gets no slack and no entry in
                // basicVariables; list indices therefore match constraint rows.
                if (cols + i < table.GetLength(1))
                {
                    table[i, cols + i] = 1;
                    basicVariables.Add(cols + i);
                }
            }

            cols = table.GetLength(1);

            while (!IsOptimal())
            {
                int pivotCol = FindPivotCol();
                int pivotRow = FindPivotRow(pivotCol);

                // The entering column replaces the leaving row's basic variable.
                basicVariables[pivotRow] = pivotCol;

                double[,] newTable = new double[rows, cols];

                for (int j = 0; j < cols; j++)
                {
                    // Scales the pivot row so the pivot becomes 1.
                    newTable[pivotRow, j] = table[pivotRow, j] / table[pivotRow, pivotCol];
                }

                for (int i = 0; i < rows; i++)
                {
                    if (i != pivotRow)
                    {
                        for (int j = 0; j < cols; j++)
                        {
                            // Subtracts multiples of the scaled pivot row so every other row,
                            // objective included, has 0 in the pivot column.
                            newTable[i, j] = table[i, j] - table[i, pivotCol] * newTable[pivotRow, j];
                        }
                    }
                }

                table = newTable;
            }

            for (int i = 0; i < optimalSolution.Length; i++)
            {
                int index = basicVariables.IndexOf(i + 1);
                // Basic variables take their row's right-hand side; non-basic ones are 0.
                optimalSolution[i] = index != -1 ? table[index, 0] : 0;
            }

            for (int j = 0; j < rows; j++)
            {
                double sum = 0;
                for (int i = 1; i <= optimalSolution.Length; i++)
                {
                    sum += optimalSolution[i - 1] * source[j, i];
                }

                // Also checks the objective row, whose right-hand side is 0 and whose sum is −ΣT.
                if (sum > source[j, 0])
                {
                    return null;
                }
            }

            return optimalSolution;
        }

        /// <summary>
        /// Creates and registers a dispenser bound to this distributor; a duplicate id makes
        /// Dictionary.Add throw and nothing is registered.
        /// </summary>
        public override Apus.Connection.Dispenser CreateDispenser(ulong id, string name, string alias, IManagerService manager, IChannelFactory channelFactory)
        {
            var dispenser = new Dispenser(_Collector, id, name, alias, this, manager, channelFactory);

            lock (_sync)
            {
                _dispensers.Add(id, dispenser);
            }

            return dispenser;
        }

        public override void ReleaseDispenser(ulong id)
        {
            Dispenser dispenser;
            lock (_sync)
            {
                // Unknown ids throw before any quota or queue is touched.
                if (!_dispensers.TryGetValue(id, out dispenser!))
                    throw new ArgumentException("Unknown dispenser's ID", nameof(id));
                _dispensers.Remove(id);
            }

            // Slots held by this dispenser are returned to every quota. Its queue is dropped
            // and the pending promises complete with null, and the next plan is rebuilt without it.
            _quotas.ToList().ForEach(x => x.Value.Redeem(dispenser));
            if (_claims.TryRemove(id, out var dropped))
            {
                foreach (var pending in dropped)
                    pending.Promise.TrySetResult(null);
            }
            _needNewPlan = true;
        }

        public override Apus.Connection.Quota EnsureQuota(string name)
        {
            // Returns the existing quota with this name or creates one; under a race the factory
            // may run more than once, but only one instance is stored and returned.
            return _quotas.GetOrAdd(name, x => new Quota(name));
        }

        public override void ReleaseQuota(string name)
        {
            // Missing names are ignored.
            _quotas.TryRemove(name, out var _);
        }

        /// <summary>
        /// Queues a claim and returns its promise. The promise completes with a token when
        /// ProcessClaims serves it, or with null on cancellation or dispenser release. A new or
        /// empty queue flags a plan rebuild and forces a processing run.
        /// </summary>
        Task<Apus.Connection.ChannelToken> IDistributorService.Take(ulong id, CancellationToken cancellation)
        {
            Dispenser dispenser;
            lock (_sync)
            {
                // Fails at once for unregistered ids, before any claim is created.
                if (!_dispensers.TryGetValue(id, out dispenser!))
                    throw new ArgumentException("Unexpected dispenser ID", nameof(id));
            }

            var newPlan = false;
            try
            {
                var claim = new TokenClaim(dispenser, cancellation);
                var promise = claim.Promise.Task;
                // The factory runs only when no queue exists, marking a new participant that needs
                // a plan entry.
                var claims = _claims.GetOrAdd(id, _ =>
                 {
                     newPlan = true;
                     return new ConcurrentQueue<TokenClaim>();
                 });
                // No more claims for the dispenser, let's remove all claims
                if (claims.All(x => x.Canceled))
                {
                    // Runs only when every queued claim is canceled (or the queue is empty). It
                    // drops canceled claims from the head; a live claim found meanwhile is put
                    // back at the tail and draining stops.
                    while (true)
                    {
                        if (!claims.TryDequeue(out var old)) // No need to mind TOCTOU issue again
                            break;
                        if (old.Canceled)
                            continue;
                        claims.Enqueue(old);
                        break;
                    }
                }

                // This flag seems a bit redundant, a stray lucky plan just false positive.
                newPlan |= claims.IsEmpty;
                // Enqueued after the emptiness check, so only a claim that finds the queue empty
                // triggers the rebuild.
                claims.Enqueue(claim);

                // The task is taken before enqueuing, so it is already held when a concurrent run
                // completes the claim.
                return promise!;
            }
            finally
            {
                if (newPlan)
                {
                    _needNewPlan = true;
                    // Not awaited: Take returns the promise without waiting for the run, which may
                    // be skipped by the throttle.
                    ForceProcessClaims();
                }
            }
        }

        /// <summary>
        /// Takes a token back from the caller, disposes it and forces a processing run so waiting
        /// claims can use the freed capacity.
        /// </summary>
        Task IDistributorService.Release(Apus.Connection.ChannelToken channelToken)
        {
            var token = channelToken as ChannelToken;

            lock (_sync)
            {
                // Tokens unknown to this distributor, including a token of another type that casts
                // to null, throw instead of being disposed.
                if (!_tokens.Remove(token!))
                    throw new ArgumentException("Unexpected token", nameof(channelToken));
            }

            token!.Dispose();
            ForceProcessClaims();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Keeps _forcedProcessDelayFlag set for ProcessClaimsForceLagMs after a forced run, so
        /// forced runs happen at most about twice a second.
        /// </summary>
        private void DelayResetFlag()
        {
            Task.Run(async () =>
            {
                try
                {
                    using var cancel = await _Termination.IssueUnit();
                    await Task.Delay(ProcessClaimsForceLagMs, cancel.Token); // in order to not to hammer often
                }
                finally
                {
                    // In finally, so the flag is also cleared when the delay is canceled at
                    // shutdown.
                    Interlocked.Exchange(ref _forcedProcessDelayFlag, 0);
                }
            });
        }

        /// <summary>
        /// Gate that lets a report through at most once per period. The flag starts open; each
        /// report that passes closes it and starts a fire-and-forget delay that reopens it.
        /// </summary>
        private abstract class Reporter
        {
            private readonly TimeSpan _Period;
            private int _Flag = 1;

            protected Reporter(TimeSpan period)
            {
                _Period = period;
            }

            // Синхронно запускаем задержку перед следующим отчетом в фоновом режиме без контроля ошибок
            private async void Delay()
            {
                // Not cancellable and not awaited by anyone, so an error here is not observed.
                await Task.Delay(_Period);
                Interlocked.Exchange(ref _Flag, 1);
            }

            private Task Call(Action<CancellationToken> action, CancellationToken cancellation)
            {
                // The delay starts before the action, so the period is measured from the start of
                // the report.
                Delay();
                action(cancellation);
                return Task.CompletedTask;
            }

            private Task<T> Call<T>(Func<CancellationToken, T> function, CancellationToken cancellation)
            {
                Delay();
                return Task.FromResult(function(cancellation));
            }

            private Task Call(Func<CancellationToken, Task> function, CancellationToken cancellation)
            {
                Delay();
                return function(cancellation);
            }

            protected Task ReportAsync(Action<CancellationToken> action, CancellationToken cancellation)
            {
                // Compare-exchange lets exactly one caller pass while the flag is 1; the others
                // return a completed task.
                if (Interlocked.CompareExchange(ref _Flag, 0, 1) != 1)
                    return Task.CompletedTask; // В текущий момент время ограничения не вышло

                return Call(action, cancellation);
            }

            protected Task ReportAsync(Func<CancellationToken, Task> function, CancellationToken cancellation)
            {
                if (Interlocked.CompareExchange(ref _Flag, 0, 1) != 1)
                    return Task.CompletedTask; // В текущий момент время ограничения не вышло

                return Call(function, cancellation);
            }
        }

        private class Reporter<T> : Reporter
        {
            private readonly Func<T, CancellationToken, Task> _Function;

            public Reporter(TimeSpan period, Func<T, CancellationToken, Task> function) : base(period)
            {
                _Function = function;
            }

            public Task Report(T argument, CancellationToken cancellation)
            {
                // Adapts a one-argument function to the gated ReportAsync.
                return ReportAsync(token => _Function(argument, token), cancellation);
            }
        }

        /// <summary>
        /// Gate used by the plan log. Unlike the base Reporter it starts closed, so the first
        /// report can pass only one period after construction. Its delay stops at shutdown.
        /// </summary>
        private class Reporter<T1, T2>
        {
            private readonly Func<T1, T2, CancellationToken, Task> _Function;
            private readonly TimeSpan _Period;
            private readonly Dust.CancellationNode _termination;
            private int _Flag;
            
            public Reporter(TimeSpan period, Func<T1, T2, CancellationToken, Task> function, Dust.CancellationNode termination)
            {
                _Function = function;
                _Period = period;
                _termination = termination;
                // Starts closed: the flag reaches 1 only when this first delay ends.
                delay();
            }
            
            public Task Report(T1 first, T2 second, CancellationToken  cancellation)
            {
                Task _Call()
                {
                    try
                    {
                        return _Function(first, second, cancellation);
                    }
                    finally
                    {
                        // The next delay starts once the function returns its task, not when that
                        // task completes.
                        delay();
                    }
                }

                // One caller per open window passes; other reports in the window are dropped, not
                // queued.
                if (Interlocked.CompareExchange(ref _Flag, 0, 1) != 1)
                    return Task.CompletedTask;

                return _Call();
            }
            
            private void  delay()
            {
                // Runs in the background so Report never waits for the period.
                Task.Run(async () =>
                {
                    try
                    {
                        using var cancel = await _termination.IssueUnit();
                        await Task.Delay(_Period, cancel.Token);
                    }
                    finally
                    {
                        // In finally, so the gate reopens even if issuing the unit or the delay
                        // fails or is canceled.
                        Interlocked.Exchange(ref _Flag, 1);
                    }
                });
            }
        }

        /// <summary>
        /// One pending request for a token, pairing the dispenser with the caller's cancellation
        /// and the promise returned by Take.
        /// </summary>
        private class TokenClaim
        {
            private readonly CancellationToken _cancellationToken;
            
            /// <summary>
            /// Completed with a token by ProcessClaims, or with null by cancellation or
            /// ReleaseDispenser; TrySetResult lets only the first of these win.
            /// </summary>
            public TaskCompletionSource<Apus.Connection.ChannelToken?> Promise { get; } = new();

            public TokenClaim(Dispenser dispenser, CancellationToken cancellation)
            {
                Dispenser = dispenser;
                _cancellationToken = cancellation;
                // If the token is already canceled, Register runs the callback at once, so the
                // promise is null from the start.
                _cancellationToken.Register(() => Promise.TrySetResult(null));
            }

            public Dispenser Dispenser { get; }

            /// <summary>
            /// Read by ProcessClaims, SharikovPP and Take to skip or drop claims whose caller has
            /// given up.
            /// </summary>
            public bool Canceled => _cancellationToken.IsCancellationRequested;
        }
    }
}
