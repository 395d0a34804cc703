/*
 * Value types compared by the tracker: a named setting with a type, value and flags, and a named,
 * ordered group of such settings.
 */
using JetBrains.Annotations;
using System;

namespace MelneRio.SettingsTool.SettingsTracker
{
    [UsedImplicitly]
    public class TrackedSetting
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public TrackedSettingFlags Flags { get; set; }

        public TrackedSetting(string name, string type, string value)
        {
            Name = name;
            Type = type;
            Value = value;
        }

        public TrackedSetting(string name, string type, string value, TrackedSettingFlags flags)
        {
            Name = name;
            Type = type;
            Value = value;
            Flags = flags;
        }

        /// <summary>
        /// Only Name and Value count, compared ordinally. Type and Flags are ignored, so a change
        /// only to flags is treated as no change.
        /// </summary>
        public bool Equals(TrackedSetting setting)
        {
            return Name.Equals(setting.Name, StringComparison.Ordinal) &&
                   Value.Equals(setting.Value, StringComparison.Ordinal);
        }
    }

    [UsedImplicitly]
    public class TrackedSettingGroup
    {
        public string Name { get; }
        public TrackedSetting[] Settings { get; }

        /// <summary>
        /// The order of the settings passed in is the order Equals and the tracker pair them by.
        /// </summary>
        public TrackedSettingGroup(string name, params TrackedSetting[] settings)
        {
            Name = name;
            Settings = settings;
        }

        /// <summary>
        /// Compares position by position and ignores the group Name. For example, [a=1, b=2]
        /// against [b=2, a=1] is unequal, and so is any pair of groups with different lengths.
        /// </summary>
        public bool Equals(TrackedSettingGroup group)
        {
            if (Settings.Length != group.Settings.Length)
            {
                return false;
            }

            for (var i = 0; i < Settings.Length; i++)
            {
                if (!Settings[i].Equals(group.Settings[i]))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
