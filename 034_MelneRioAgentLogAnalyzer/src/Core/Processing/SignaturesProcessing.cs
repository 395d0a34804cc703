using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;
using MelneRio.Agent.LogAnalyzer.Core.Processing.Models;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Core.Processing;

/// <summary>
/// Runs signatures over the log files of a pack, line by line, and raises OnAlarmActivated for each alarm whose
/// condition holds.
/// A signature is a graph: each node lists in BoundTo the nodes it feeds. A text pattern holds where its lines
/// match consecutive log lines; a group And holds when all nodes bound to it hold, a group Or (and an alarm) when
/// any does, a logical Not when none does; input nodes only feed text. Filters bound to a node restrict it: by the
/// log file name, by how far apart and how often its pattern matches lie (max dispersion), by a named variable
/// that a pattern captured, by the platform of the logs. The matches of a signature are combined within one log
/// file. An alarm fires when one of its patterns matches and its condition then holds, counting only matches after
/// its previous firing; with the TriggerOnlyOnce flag it fires once per pack.
/// </summary>
public class SignaturesProcessing
{
    public delegate void AlarmActivatedHandler(INodeAlarm alarm, long lineNumber, DateTimeOffset? timeStamp, string fileName);

    public class ProgressInfo
    {
        public float Progress { get; init; }
        public string FileName { get; init; }
    }

    /// <summary>
    /// The timestamp must sit at the very start of the line, after optional whitespace and an
    /// optional '['. It takes one of two forms. The first is four-digit-year form with a 'T' or
    /// space, an optional fraction after '.' or ',', and an optional 'Z' or offset. The second is
    /// day.month.year form with an optional fraction.
    /// </summary>
    private static readonly Regex TimeStampRegex = new(
        @"^\s*\[?(?<ts>\d{4}-\d{2}-\d{2}[ T]\d{2}:\d{2}:\d{2}(?:[.,]\d+)?(?:Z|[+-]\d{2}:?\d{2})?|\d{2}\.\d{2}\.\d{4} \d{2}:\d{2}:\d{2}(?:\.\d+)?)",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private readonly List<CompiledSignature> _signatures;
    private readonly AnalysisJobConfig _jobConfig;

    public event AlarmActivatedHandler OnAlarmActivated;

    public SignaturesProcessing(IEnumerable<ISignatureRoot> signatures, AnalysisJobConfig jobConfig)
    {
        _signatures = (signatures ?? Enumerable.Empty<ISignatureRoot>()).Select(s => new CompiledSignature(s)).ToList();
        _jobConfig = jobConfig ?? new AnalysisJobConfig();
    }

    /// <summary>
    /// stopOnError: a file that cannot be read ends the processing with its error; otherwise the error is noted in
    /// the result and the other files are read.
    /// </summary>
    public ProcessingResult ProcessLogs(LogCollector.LogsPack logsPack, bool stopOnError, CancellationToken cancel, IProgress<ProgressInfo> progress)
    {
        var stopwatch = Stopwatch.StartNew();
        var files = logsPack.Files;
        var result = new ProcessingResult
        {
            LogsStartTime = logsPack.LogsStartTime,
            VBackupVersion = logsPack.GetMainVbrServerInfo()?.VBackupVersion,
            LogFilesCount = files.Count,
            LogFilesSize = logsPack.GetTotalLogsSize(),
        };
        // Null turns the start-time filter off, so every line is scanned. That happens when the
        // options disable it or the job gives no start time.
        DateTimeOffset? minTime = _jobConfig.Options?.DisableLogTimestampFilter == true || _jobConfig.LogsStartTime == default
            ? null
            : _jobConfig.LogsStartTime;
        // Shared by every file of the pack, so a TriggerOnlyOnce alarm that fires in one file
        // stays silent in all later files.
        var spentAlarms = new HashSet<INodeAlarm>();
        long done = 0;

        foreach (var file in files)
        {
            cancel.ThrowIfCancellationRequested();
            var path = logsPack.GetFullPath(file);
            var size = new FileInfo(path).Length;
            try
            {
                // Scans are built anew for each file. File-name filters depend on the file, and
                // matches, captured variables and watermarks never carry over from one file to the
                // next. Signatures with no pattern eligible for this file are left out.
                var scans = _signatures.Select(s => new FileScan(s, file, logsPack.Model.Platform)).Where(s => s.Patterns.Count > 0).ToList();
                if (scans.Count > 0)
                    result.MatchesTotalCount += ScanFile(path, file, scans, minTime, spentAlarms, cancel);
                result.LogFilesAnalyzedCount++;
                result.LogFilesAnalyzedSize += size;
            }
            catch (Exception e) when (e is not OperationCanceledException && !stopOnError)
            {
                result.ProcessingErrors.Add(new KeyValuePair<string, string>(file, e.Message));
            }

            // Failed files count toward progress as well, so the last report reaches 1. Example:
            // sizes 100 and 300 report 0.25, then 1.
            done += size;
            progress?.Report(new ProgressInfo { Progress = result.LogFilesSize > 0 ? (float)done / result.LogFilesSize : 1f, FileName = file });
        }

        result.Duration = stopwatch.Elapsed;
        // Reached only when no exception ended the run, so the status is always Finished here.
        result.FinishStatus = LogsAnalysisFinishStatus.Finished;
        return result;
    }

    private int ScanFile(string path, string file, List<FileScan> scans, DateTimeOffset? minTime, HashSet<INodeAlarm> spentAlarms, CancellationToken cancel)
    {
        var fired = 0;
        // The window keeps as many recent lines as the longest pattern has. Example: if the
        // longest pattern has 3 lines, the last 3 lines are kept.
        var depth = scans.SelectMany(s => s.Patterns).Max(p => p.Lines.Count);
        var recent = new List<(string Text, long Number, DateTimeOffset? Time)>();
        DateTimeOffset? lastTime = null;
        long number = 0;

        using var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete), Encoding.UTF8, true);
        string text;
        while ((text = reader.ReadLine()) != null)
        {
            // Cancellation is checked once every 1000 lines, not on every line.
            if (++number % 1000 == 0)
                cancel.ThrowIfCancellationRequested();
            var time = ParseTimeStamp(text);
            // A line without a timestamp inherits the last one seen, but only for the start-time
            // check. The window stores the line's own time, which may be null.
            lastTime = time ?? lastTime;
            // The line enters the window before the start-time check. That way a multi-line
            // pattern just after the start time can still use the earlier lines.
            recent.Add((text, number, time));
            if (recent.Count > depth)
                recent.RemoveAt(0);
            // Lines before the first timestamp of the file leave lastTime null and are never
            // skipped.
            if (minTime != null && lastTime != null && lastTime < minTime)
                continue;

            foreach (var scan in scans)
            {
                foreach (var pattern in scan.Patterns)
                {
                    var match = pattern.Match(recent);
                    if (match == null)
                        continue;
                    scan.AddMatch(pattern, match);
                    foreach (var alarm in scan.Signature.AlarmsOf(pattern.Node))
                    {
                        if (spentAlarms.Contains(alarm) || !scan.AlarmHolds(alarm))
                            continue;
                        // Later firings of this alarm count only matches that start after this
                        // line. Watermarks belong to the file's scan, so they start over in each
                        // file.
                        scan.Watermarks[alarm] = match.EndLine;
                        if ((alarm.Flags ?? SignatureFlags.None).HasFlag(SignatureFlags.TriggerOnlyOnce))
                            spentAlarms.Add(alarm);
                        fired++;
                        // The reported line and time are those of the match's first line. The time
                        // is null if that line has no timestamp of its own.
                        OnAlarmActivated?.Invoke(alarm, match.Line, match.Time, file);
                    }
                }
            }
        }

        return fired;
    }

    public static DateTimeOffset? ParseTimeStamp(string line)
    {
        var m = TimeStampRegex.Match(line);
        if (!m.Success)
            return null;
        // The comma is replaced so that a fraction written with a comma parses like one written
        // with a dot.
        var value = m.Groups["ts"].Value.Replace(',', '.');
        // The four-digit-year form has a digit at index 2. The day-first form has '.' there.
        if (char.IsDigit(value[2]))
            return DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var iso) ? iso : null;
        // 'FFFFFFF' accepts from one to seven fraction digits. A longer fraction fails the parse
        // and gives null.
        return DateTime.TryParseExact(value, new[] { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm:ss.FFFFFFF" }, CultureInfo.InvariantCulture,
            DateTimeStyles.AssumeLocal, out var local) ? new DateTimeOffset(local) : null;
    }

    private sealed class PatternMatch
    {
        public long Line { get; init; }
        public long EndLine { get; init; }
        public DateTimeOffset? Time { get; init; }
        public Dictionary<string, string> Variables { get; init; }
    }

    /// <summary>
    /// A text pattern as regular expressions, one per line: text blocks are literal, excluded text is any text,
    /// a named variable captures the text in its place.
    /// </summary>
    private sealed class CompiledPattern
    {
        public CompiledPattern(INodeTextPattern node)
        {
            Node = node;
            foreach (var line in node.Lines ?? Array.Empty<ITextLine>())
            {
                var elements = (line?.Elements ?? Array.Empty<ITextElement>()).Where(e => e != null).ToList();
                var names = new List<string>();
                var regex = new StringBuilder();
                for (var i = 0; i < elements.Count; i++)
                {
                    var element = elements[i];
                    switch (element.Type)
                    {
                        case TextElementTypeEnum.Excluded:
                            // Lazy, so the literal text after it is found at its first occurrence.
                            regex.Append(".*?");
                            break;
                        case TextElementTypeEnum.NamedVariable:
                            // Groups are named v0, v1, … by position, and their names are looked
                            // up in the names list. The capture is lazy, except when the variable
                            // is the last element, where it takes the rest of the line.
                            regex.Append($"(?<v{names.Count}>.*{(i < elements.Count - 1 ? "?" : "")})");
                            names.Add(element.VariableName?.Value ?? string.Empty);
                            break;
                        default:
                            regex.Append(Regex.Escape(element.Text ?? string.Empty));
                            break;
                    }
                }

                // A line that yields no regex drops the whole pattern: Lines is emptied and
                // construction stops. This includes a line with no elements or with empty text
                // only. Callers skip patterns with no lines.
                if (regex.Length == 0)
                {
                    Lines.Clear();
                    return;
                }

                // The regex is not anchored, so it may match anywhere within the log line.
                Lines.Add((new Regex(regex.ToString(), RegexOptions.CultureInvariant), names));
            }
        }

        public INodeTextPattern Node { get; }

        public List<(Regex Regex, List<string> Variables)> Lines { get; } = new();

        /// <summary>
        /// The match whose last line is the newest of recent, or null.
        /// </summary>
        public PatternMatch Match(List<(string Text, long Number, DateTimeOffset? Time)> recent)
        {
            if (Lines.Count == 0 || recent.Count < Lines.Count)
                return null;
            // The pattern's lines are aligned so that its last line is the newest line of the
            // window. Example: with 5 lines in the window and a 2-line pattern, window indices 3
            // and 4 are tested.
            var first = recent.Count - Lines.Count;
            var variables = new Dictionary<string, string>();
            for (var i = 0; i < Lines.Count; i++)
            {
                var m = Lines[i].Regex.Match(recent[first + i].Text);
                if (!m.Success)
                    return null;
                for (var v = 0; v < Lines[i].Variables.Count; v++)
                    variables[Lines[i].Variables[v]] = m.Groups["v" + v].Value.Trim();
            }

            return new PatternMatch { Line = recent[first].Number, EndLine = recent[^1].Number, Time = recent[first].Time, Variables = variables };
        }
    }

    private sealed class CompiledSignature
    {
        private readonly Dictionary<ISignatureNode, List<INodeAlarm>> _alarmsOfPattern = new();

        public CompiledSignature(ISignatureRoot root)
        {
            var nodes = (root.Nodes ?? Array.Empty<ISignatureNode>()).Where(n => n != null).ToList();
            // Maps each node id to the nodes that list it in BoundTo, that is, the inputs of that
            // node.
            Inputs = nodes.SelectMany(n => (n.BoundTo ?? Array.Empty<SignatureNodeId>()).Select(target => (target, n)))
                .ToLookup(x => x.target, x => x.n);
            Patterns = nodes.OfType<INodeTextPattern>().Select(p => new CompiledPattern(p)).Where(p => p.Lines.Count > 0).ToList();
            foreach (var alarm in nodes.OfType<INodeAlarm>())
            {
                // Each alarm gets a fresh seen-set, so a pattern shared by several alarms is
                // mapped to each of them. A pattern reached twice under one alarm is mapped once.
                foreach (var pattern in PatternsUnder(alarm, new HashSet<ISignatureNode>()))
                {
                    if (!_alarmsOfPattern.TryGetValue(pattern, out var alarms))
                        _alarmsOfPattern[pattern] = alarms = new List<INodeAlarm>();
                    alarms.Add(alarm);
                }
            }
        }

        public ILookup<SignatureNodeId, ISignatureNode> Inputs { get; }

        public List<CompiledPattern> Patterns { get; }

        public IReadOnlyList<INodeAlarm> AlarmsOf(ISignatureNode pattern)
            => _alarmsOfPattern.TryGetValue(pattern, out var alarms) ? alarms : Array.Empty<INodeAlarm>();

        /// <summary>
        /// The nodes bound to node that take part in its condition (not its filters, not input nodes).
        /// </summary>
        public IEnumerable<ISignatureNode> Conditions(ISignatureNode node)
            => Inputs[node.Id].Where(n => n is not ISignatureFilter && n is not INodeInput);

        public IEnumerable<ISignatureFilter> Filters(ISignatureNode node) => Inputs[node.Id].OfType<ISignatureFilter>();

        private IEnumerable<ISignatureNode> PatternsUnder(ISignatureNode node, HashSet<ISignatureNode> seen)
        {
            // Stops on a node already visited, which ends cycles in the graph.
            if (!seen.Add(node))
                yield break;
            if (node is INodeTextPattern)
                yield return node;
            foreach (var pattern in Conditions(node).SelectMany(n => PatternsUnder(n, seen)))
                yield return pattern;
        }
    }

    /// <summary>
    /// One signature over one file: the patterns that may match there and what they matched so far.
    /// </summary>
    private sealed class FileScan
    {
        private readonly string _file;
        private readonly VbrPlatform _platform;
        private readonly Dictionary<ISignatureNode, List<PatternMatch>> _matches = new();
        private readonly Dictionary<string, string> _variables = new();
        private PatternMatch _last;

        public FileScan(CompiledSignature signature, string file, VbrPlatform platform)
        {
            Signature = signature;
            _file = file;
            _platform = platform;
            // Only patterns that lead to some alarm and whose own file filters pass for this file.
            Patterns = signature.Patterns.Where(p => signature.AlarmsOf(p.Node).Count > 0 && FileFiltersPass(p.Node)).ToList();
        }

        public CompiledSignature Signature { get; }

        public List<CompiledPattern> Patterns { get; }

        public Dictionary<INodeAlarm, long> Watermarks { get; } = new();

        public void AddMatch(CompiledPattern pattern, PatternMatch match)
        {
            if (!_matches.TryGetValue(pattern.Node, out var list))
                _matches[pattern.Node] = list = new List<PatternMatch>();
            list.Add(match);
            foreach (var variable in match.Variables)
                _variables[variable.Key] = variable.Value;
            // The newest match of any pattern. Distances in dispersion filters are measured to it.
            _last = match;
        }

        public bool AlarmHolds(INodeAlarm alarm)
            => Holds(alarm, Watermarks.TryGetValue(alarm, out var after) ? after : 0, null, new HashSet<ISignatureNode>());

        private bool Holds(ISignatureNode node, long after, IFilterByMaxDispersion dispersion, HashSet<ISignatureNode> path)
        {
            // A node already on the current path counts as not holding, which ends cycles. It is
            // removed again in finally so that sibling branches may share the node.
            if (!path.Add(node))
                return false;
            try
            {
                if (!FileFiltersPass(node) || !Signature.Filters(node).OfType<IFilterByNamedVariable>().All(VariablePasses))
                    return false;
                // The nearest max-dispersion filter applies, and nodes below inherit it. Only the
                // first one on a node is used.
                dispersion = Signature.Filters(node).OfType<IFilterByMaxDispersion>().FirstOrDefault() ?? dispersion;
                var conditions = Signature.Conditions(node).ToList();
                // An And with no conditions fails; a Not with none holds. Any other node (Or,
                // alarm) needs at least one condition that holds.
                return node switch
                {
                    INodeTextPattern => PatternHolds(node, after, dispersion),
                    INodeGroupAnd => conditions.Count > 0 && conditions.All(n => Holds(n, after, dispersion, path)),
                    INodeLogicalNot => !conditions.Any(n => Holds(n, after, dispersion, path)),
                    _ => conditions.Any(n => Holds(n, after, dispersion, path)),
                };
            }
            finally
            {
                path.Remove(node);
            }
        }

        private bool PatternHolds(ISignatureNode pattern, long after, IFilterByMaxDispersion dispersion)
        {
            if (!_matches.TryGetValue(pattern, out var list) || _last == null)
                return false;
            var counted = list.Where(m => m.Line > after
                                          && (dispersion?.MaxLinesDistance is not { } lines || _last.EndLine - m.Line <= lines)
                                          && (dispersion?.MaxTimeDistance is not { } time || m.Time == null || _last.Time == null || _last.Time - m.Time <= time))
                .ToList();
            // A PatternRepeatsMin below 1 counts as 1.
            if (counted.Count < Math.Max(1, dispersion?.PatternRepeatsMin ?? 1))
                return false;
            // This is the time from the first to the last counted match. If either has no time,
            // the lifted comparison is false and the pattern fails. A single match skips this
            // check.
            if (dispersion?.MinTimeDistance is { } min && counted.Count > 1)
                return counted[^1].Time - counted[0].Time >= min;
            return true;
        }

        /// <summary>
        /// The filters of the node that depend on the file and the pack: the file name mask and the platform.
        /// The backup server's version, private fixes and server type are not known for a pack of this agent's
        /// files, so their filters let it through.
        /// </summary>
        private bool FileFiltersPass(ISignatureNode node)
        {
            foreach (var filter in Signature.Filters(node))
            {
                switch (filter)
                {
                    // An empty mask passes. The mask is tested case-insensitively against the file
                    // name without its folder.
                    case IFilterByLogFileName byName when !string.IsNullOrEmpty(byName.FilenameMask)
                                                           && !WildcardMatch(Path.GetFileName(_file), byName.FilenameMask):
                    case IFilterByVbrPlatform byPlatform when byPlatform.OnlyPlatforms is { Count: > 0 } && !byPlatform.OnlyPlatforms.Contains(_platform):
                        return false;
                }
            }

            return true;
        }

        private bool VariablePasses(IFilterByNamedVariable filter)
        {
            // A variable not yet captured in this file fails the filter.
            if (!_variables.TryGetValue(filter.VariableName.Value ?? string.Empty, out var value))
                return false;
            // The value compared against may itself name a captured variable.
            var other = filter.VariableValue != null && _variables.TryGetValue(filter.VariableValue, out var captured) ? captured : filter.VariableValue ?? string.Empty;
            if (filter.MatchMode == NamedVariableMatchMode.ValueMatch)
                return Regex.IsMatch(value, other, RegexOptions.CultureInvariant);
            // Values are compared as numbers when both parse as doubles, and otherwise as
            // case-insensitive ordinal strings. Example: "10" vs "9" is greater as numbers, though
            // less as strings.
            var compare = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var a)
                          && double.TryParse(other, NumberStyles.Float, CultureInfo.InvariantCulture, out var b)
                ? a.CompareTo(b)
                : string.Compare(value, other, StringComparison.OrdinalIgnoreCase);
            return filter.MatchMode switch
            {
                NamedVariableMatchMode.Equals => compare == 0,
                NamedVariableMatchMode.NotEquals => compare != 0,
                NamedVariableMatchMode.Greater => compare > 0,
                NamedVariableMatchMode.GreaterOrEqual => compare >= 0,
                NamedVariableMatchMode.Less => compare < 0,
                NamedVariableMatchMode.LessOrEqual => compare <= 0,
                _ => false,
            };
        }

        /// <summary>
        /// '*' matches any run of characters and '?' exactly one. The whole name must match.
        /// </summary>
        private static bool WildcardMatch(string name, string mask)
            => Regex.IsMatch(name, "^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    }
}
