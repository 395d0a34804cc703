/*
 * Records attempted changes to settings and setting groups and later reports them to the audit
 * log. Callers register current values with Add and wrap each modification in TryChange, which
 * runs the action only when the new value differs from the registered one; they then call
 * RaiseAuditEvents. Changes also accumulate three restart flags that callers can read once all
 * changes are done. The registered baseline is never replaced, so every TryChange compares against
 * the value given to Add.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Utilities;
using MelneRio.NetSec;

namespace MelneRio.SettingsTool.SettingsTracker
{
    using Audit = MelneRio.Audit.Audit;

    [UsedImplicitly]
    public class SettingsTracker
    {
        private readonly Dictionary<string, TrackedSettingGroup> _groups = [];
        private readonly Dictionary<string, TrackedSetting> _settings = [];
        private readonly List<Audit.NamedValueChange> _successChanges = [];
        /// <summary>
        /// Each failed TryChange keeps its own change list paired with its exception, so every
        /// failure is reported separately.
        /// </summary>
        private readonly List<(List<Audit.NamedValueChange>, Exception)> _failedChanges = [];

        public bool HasFailedChanges => _failedChanges.Count > 0;
        public bool DcsRestartRequired { get; private set; }
        public bool RssRestartRequired { get; private set; }
        public bool ChsRestartRequired { get; private set; }

        /// <summary>
        /// Dictionary.Add throws on a duplicate name, so each setting name can be registered only
        /// once.
        /// </summary>
        public void Add(params TrackedSetting[] settings)
        {
            foreach (var setting in settings)
            {
                _settings.Add(setting.Name, setting);
            }
        }

        public void Add(TrackedSettingGroup group)
        {
            _groups.Add(group.Name, group);
        }

        /// <summary>
        /// Looks the setting up by name, so it must have been registered with Add, or the
        /// dictionary throws. An unchanged value returns true without running the action or
        /// recording anything. An exception from the action is logged, recorded as a failed change
        /// and turned into false instead of propagating.
        /// </summary>
        public bool TryChange(TrackedSetting setting, Action action)
        {
            var oldSetting = _settings[setting.Name];
            if (oldSetting.Equals(setting))
            {
                return true;
            }

            try
            {
                action();
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                CommitChange(oldSetting, setting, ex);
                return false;
            }

            CommitChange(oldSetting, setting);
            return true;
        }

        public bool TryChange(TrackedSettingGroup group, Action action)
        {
            var oldGroup = _groups[group.Name];
            if (oldGroup.Equals(group))
            {
                return true;
            }

            try
            {
                action();
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);

                CommitChange(oldGroup, group, ex);
                return false;
            }

            CommitChange(oldGroup, group);
            return true;
        }

        /// <summary>
        /// Sends one report covering all successful changes and one report per failed attempt. The
        /// lists are not cleared, so calling this again reports the same changes again.
        /// </summary>
        public void RaiseAuditEvents()
        {
            if (_successChanges.Count > 0)
            {
                MelneRio.SettingsTool.Audit.TryReportSettingsChange("Settings have been changed", "SelvoVio Utility", _successChanges, null);
            }

            if (_failedChanges.Count == 0)
            {
                return;
            }

            foreach (var failedChange in _failedChanges)
            {
                var (changes, error) = failedChange;

                MelneRio.SettingsTool.Audit.TryReportSettingsChange("Failed to change settings", "SelvoVio Utility", changes, error);
            }
        }

        /// <summary>
        /// Restart flags come from the registered setting's flags and are raised only for a
        /// successful change; once set, they stay set.
        /// </summary>
        private void CommitChange(TrackedSetting oldSetting, TrackedSetting newSetting, Exception? ex = null)
        {
            var change = CreateAuditChange(oldSetting, newSetting);
            var changes = new List<Audit.NamedValueChange> { change };

            if (ex is null)
            {
                _successChanges.AddRange(changes);

                DcsRestartRequired |= oldSetting.Flags.HasFlag(TrackedSettingFlags.DcsRestartRequired);
                RssRestartRequired |= oldSetting.Flags.HasFlag(TrackedSettingFlags.RssRestartRequired);
                ChsRestartRequired |= oldSetting.Flags.HasFlag(TrackedSettingFlags.ChsRestartRequired);

                return;
            }

            _failedChanges.Add((changes, ex));
        }

        /// <summary>
        /// Records only settings whose name or value differ. Settings are paired by index, so
        /// newGroup must have at least as many settings as oldGroup, in the same order. Restart
        /// flags are raised for each differing setting whether or not the action failed.
        /// </summary>
        private void CommitChange(TrackedSettingGroup oldGroup, TrackedSettingGroup newGroup, Exception? ex = null)
        {
            var changes = new List<Audit.NamedValueChange>();

            for (var i = 0; i < oldGroup.Settings.Length; i++)
            {
                var oldSetting = oldGroup.Settings[i];
                var newSetting = newGroup.Settings[i];
                if (oldSetting.Equals(newSetting))
                {
                    continue;
                }

                var change = CreateAuditChange(oldSetting, newSetting);
                changes.Add(change);

                DcsRestartRequired |= oldSetting.Flags.HasFlag(TrackedSettingFlags.DcsRestartRequired);
                RssRestartRequired |= oldSetting.Flags.HasFlag(TrackedSettingFlags.RssRestartRequired);
                ChsRestartRequired |= oldSetting.Flags.HasFlag(TrackedSettingFlags.ChsRestartRequired);
            }

            if (ex is null)
            {
                _successChanges.AddRange(changes);
                return;
            }

            _failedChanges.Add((changes, ex));
        }

        /// <summary>
        /// Name, type and privacy come from the registered setting; only the new value is taken
        /// from the new one.
        /// </summary>
        private static Audit.NamedValueChange CreateAuditChange(TrackedSetting oldSetting, TrackedSetting newSetting)
        {
            return new Audit.NamedValueChange
            {
                name = oldSetting.Name,
                valueType = oldSetting.Type,
                isPrivate = oldSetting.Flags.HasFlag(TrackedSettingFlags.Private),

                oldValue = oldSetting.Value,
                newValue = newSetting.Value,
            };
        }
    }
}
