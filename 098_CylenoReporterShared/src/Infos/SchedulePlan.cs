/*
 * Models a report schedule as a start time, a schedule type, a disabled flag and one settings
 * object per schedule type, and checks and compares those plans. Validate switches on
 * ScheduleType, inspects only the settings object for that type, and stops at the first failed
 * check, so it yields at most one result. A valid plan yields none. Equality and hashing cover
 * every property and delegate to the settings classes. Those classes compare and hash their arrays
 * through SequenceEqualSafe and GetSequenceHashSafe.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos
{
    /// <summary>
    /// Validate rejects a plan unless the settings property matching ScheduleType is filled in; the
    /// other three settings properties are not inspected and may hold anything.
    /// </summary>
    public class SchedulePlan : IValidatableObject, IEquatable<SchedulePlan>
    {
        [Required]
        public DateTime StartTime { get; set; }
        public string TimeZoneId { get; set; }
        [Required]
        public ScheduleType ScheduleType { get; set; }
        public bool Disabled { get; set; }

        public SchedulePlanPeriodical Periodically { get; set; }

        public SchedulePlanDaily Daily { get; set; }

        public SchedulePlanMonthlyDays MonthlyDays { get; set; }

        public SchedulePlanMonthlyWeekDays MonthlyWeekDays { get; set; }

        #region Validation

        /// <summary>
        /// The checks for each type run in a fixed order, and each failure ends the sequence. For
        /// example, a MonthlyDays plan with valid Days and no Months reports only the missing
        /// Months.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            switch (ScheduleType)
            {
                // A Manually plan is rejected whatever its other values are.
                case ScheduleType.Manually:
                    yield return new ValidationResult("Manual schedule is for internal use only");

                    yield break;

                case ScheduleType.Periodic:
                    if (Periodically == null)
                    {
                        yield return new ValidationResult("You must specify settings for periodic schedule");

                        yield break;
                    }

                    // Periodically is known to be non-null here, so this is a plain comparison: a
                    // Period of 0 or −3 is rejected, and 1 passes.
                    if (Periodically?.Period <= 0)
                    {
                        yield return new ValidationResult("\"Period\" parameter must be greater than 0");

                        yield break;
                    }

                    // Only Hours and Minutes pass; any other Interval value, including an
                    // undefined cast integer, is echoed back in the message.
                    if (Periodically?.Interval != ScheduleIntervalType.Hours &&
                        Periodically?.Interval != ScheduleIntervalType.Minutes)
                    {
                        yield return
                            new ValidationResult(
                                $"Unknown schedule interval type: \"{Periodically?.Interval}\"");
                    }
                    break;

                case ScheduleType.Daily:
                    // Null Daily, null DaysOfWeek and an empty array all give the same "must
                    // specify" result.
                    if (Daily?.DaysOfWeek == null || Daily.DaysOfWeek.Length == 0)
                    {
                        yield return
                            new ValidationResult("You must specify \"DaysOfWeek\" parameter for daily schedule");
                        yield break;
                    }

                    // DayOfWeek defines Sunday through Saturday (0–6), so a cast value such as
                    // (DayOfWeek)7 fails here.
                    if (Daily?.DaysOfWeek?.Any(m => !Enum.IsDefined(typeof(DayOfWeek), m)) ?? false)
                    {
                        yield return new ValidationResult("\"DaysOfWeek\" parameter is invalid");
                        yield break;
                    }

                    // Grouping by value finds repeats, for example [Monday, Friday, Monday].
                    if (Daily?.DaysOfWeek?.GroupBy(x => x).Any(g => g.Count() > 1) ?? false)
                    {
                        yield return new ValidationResult("\"DaysOfWeek\" parameter cannot contain duplicates");
                    }
                    break;

                case ScheduleType.MonthlyDays:
                    if (MonthlyDays?.Days == null || MonthlyDays.Days.Length == 0)
                    {
                        yield return new ValidationResult("You must specify \"Days\" parameter for monthly schedule");
                        yield break;
                    }

                    // Accepted day numbers are 1 to 32 inclusive, so 0 and 33 fail and 32 passes.
                    if (MonthlyDays?.Days?.Any(d => d < 1 || d > 32) ?? false)
                    {
                        yield return new ValidationResult("\"Days\" parameter value is out of allowed range");
                        yield break;
                    }

                    if (MonthlyDays?.Days?.GroupBy(x => x).Any(g => g.Count() > 1) ?? false)
                    {
                        yield return new ValidationResult("\"Days\" parameter cannot contain duplicates");
                        yield break;
                    }

                    // Months is checked only after Days has passed all three of its checks.
                    if (MonthlyDays?.Months == null || MonthlyDays.Months.Length == 0)
                    {
                        yield return new ValidationResult("You must specify \"Months\" parameter for monthly schedule");
                        yield break;
                    }

                    if (MonthlyDays?.Months?.Any(m => !Enum.IsDefined(typeof(Month), m)) ?? false)
                    {
                        yield return new ValidationResult("\"Months\" parameter is invalid");
                        yield break;
                    }

                    if (MonthlyDays?.Months?.GroupBy(x => x).Any(g => g.Count() > 1) ?? false)
                    {
                        yield return new ValidationResult("\"Months\" parameter cannot contain duplicates");
                    }
                    break;

                // The fields are checked in this order: Months, then DaysOfWeek, then
                // DayOfWeekAppearance. For each one, the code checks presence, then that every
                // value is defined, then that there are no duplicates.
                case ScheduleType.MonthlyWeekDays:
                    if (MonthlyWeekDays?.Months == null || MonthlyWeekDays.Months.Length == 0)
                    {
                        yield return new ValidationResult("You must specify \"Months\" parameter for monthly schedule");
                        yield break;
                    }

                    if (MonthlyWeekDays?.Months?.Any(m => !Enum.IsDefined(typeof(Month), m)) ?? false)
                    {
                        yield return new ValidationResult("\"Months\" parameter is invalid");
                        yield break;
                    }

                    if (MonthlyWeekDays?.Months?.GroupBy(x => x).Any(g => g.Count() > 1) ?? false)
                    {
                        yield return new ValidationResult("\"Months\" parameter cannot contain duplicates");
                        yield break;
                    }

                    if (MonthlyWeekDays?.DaysOfWeek == null || MonthlyWeekDays.DaysOfWeek.Length == 0)
                    {
                        yield return
                            new ValidationResult("You must specify \"DaysOfWeek\" parameter for monthly schedule");
                        yield break;
                    }

                    if (MonthlyWeekDays?.DaysOfWeek?.Any(m => !Enum.IsDefined(typeof(DayOfWeek), m)) ?? false)
                    {
                        yield return new ValidationResult("\"DaysOfWeek\" parameter is invalid");
                        yield break;
                    }

                    if (MonthlyWeekDays?.DaysOfWeek?.GroupBy(x => x).Any(g => g.Count() > 1) ?? false)
                    {
                        yield return new ValidationResult("\"DaysOfWeek\" parameter cannot contain duplicates");
                        yield break;
                    }

                    if (MonthlyWeekDays?.DayOfWeekAppearance == null ||
                        MonthlyWeekDays.DayOfWeekAppearance.Length == 0)
                    {
                        yield return
                            new ValidationResult(
                                "You must specify \"DayOfWeekAppearance\" parameter for monthly schedule");
                        yield break;
                    }

                    if (MonthlyWeekDays?.DayOfWeekAppearance?.Any(m => !Enum.IsDefined(typeof(DayOfWeekAppearance), m)) ?? false)
                    {
                        yield return new ValidationResult("\"DayOfWeekAppearance\" parameter is invalid");
                        yield break;
                    }

                    if (MonthlyWeekDays?.DayOfWeekAppearance?.GroupBy(x => x).Any(g => g.Count() > 1) ?? false)
                    {
                        yield return new ValidationResult("\"DayOfWeekAppearanc\" parameter cannot contain duplicates");
                    }
                    break;
                // Reached for ScheduleType values outside the named cases, such as an integer cast
                // to the enum.
                default:
                    yield return
                        new ValidationResult($"Unknown schedule type \"{ScheduleType}\"");

                    yield break;
            }
        }

        #endregion

        #region Equals

        /// <summary>
        /// Two plans are equal only when all eight properties match. A null argument gives false.
        /// </summary>
        public bool Equals(SchedulePlan other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // string.Equals compares time zone ids ordinally and treats two nulls as equal. The
            // static object.Equals calls handle null settings on either side before calling the
            // settings class's own Equals.
            return StartTime.Equals(other.StartTime) &&
                string.Equals(TimeZoneId, other.TimeZoneId) && 
                ScheduleType == other.ScheduleType &&
                Disabled == other.Disabled &&
                Equals(Periodically, other.Periodically) && 
                Equals(Daily, other.Daily) && 
                Equals(MonthlyDays, other.MonthlyDays) && 
                Equals(MonthlyWeekDays, other.MonthlyWeekDays);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The runtime types must match exactly, so an instance of a derived class never equals
            // a base SchedulePlan here.
            if (obj.GetType() != GetType())
                return false;
            return Equals((SchedulePlan) obj);
        }

        /// <summary>
        /// Every property is settable, so the hash changes whenever the plan changes. A plan must
        /// not be mutated while it is a dictionary key or a set member.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply by 397 wrap on overflow instead of throwing in
            // a checked build.
            unchecked
            {
                var hashCode = StartTime.GetHashCode();
                // Each step multiplies the running hash by 397 and XORs in the next property. A
                // null property contributes 0, which mirrors how Equals treats two nulls as equal.
                hashCode = (hashCode * 397) ^ (TimeZoneId?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (int) ScheduleType;
                hashCode = (hashCode * 397) ^ Disabled.GetHashCode();
                hashCode = (hashCode * 397) ^ (Periodically != null ? Periodically.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Daily != null ? Daily.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MonthlyDays != null ? MonthlyDays.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MonthlyWeekDays != null ? MonthlyWeekDays.GetHashCode() : 0);
                return hashCode;
            }
        }

        #endregion
    }

    /// <summary>
    /// Settings for a periodic schedule: run every Period units of Interval.
    /// </summary>
    public class SchedulePlanPeriodical : IEquatable<SchedulePlanPeriodical>
    {
        public int Period { get; set; }
        public ScheduleIntervalType Interval { get; set; }

        #region Equals

        public bool Equals(SchedulePlanPeriodical other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return Period == other.Period && Interval == other.Interval;
        }

        /// <summary>
        /// The `as` cast turns a null or foreign-typed argument into null, and the typed Equals
        /// returns false for that.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as SchedulePlanPeriodical);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // For example, Period 2 gives 794, which is XORed with the integer value of
                // Interval.
                return (Period * 397) ^ (int) Interval;
            }
        }

        #endregion
    }

    public class SchedulePlanDaily: IEquatable<SchedulePlanDaily>
    {
        public System.DayOfWeek[] DaysOfWeek { get; set; }

        #region Equals

        public bool Equals(SchedulePlanDaily other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // Equality rests on SequenceEqualSafe over the DaysOfWeek arrays; the property holds
            // no other state.
            return DaysOfWeek.SequenceEqualSafe(other.DaysOfWeek);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SchedulePlanDaily);
        }

        public override int GetHashCode()
        {
            return DaysOfWeek.GetSequenceHashSafe();
        }

        #endregion
    }

    public class SchedulePlanMonthlyDays : IEquatable<SchedulePlanMonthlyDays>
    {
        public Month[] Months { get; set; }
        public int[] Days { get; set; }

        #region Equals

        public bool Equals(SchedulePlanMonthlyDays other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // Both arrays must compare equal through SequenceEqualSafe for the settings to be
            // equal.
            return Months.SequenceEqualSafe(other.Months) && Days.SequenceEqualSafe(other.Days);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SchedulePlanMonthlyDays);
        }

        public override int GetHashCode()
        {
            // The hash is the XOR of the two array hashes, consistent with Equals comparing
            // exactly these two arrays.
            return Months.GetSequenceHashSafe() ^ Days.GetSequenceHashSafe();
        }

        #endregion
    }

    public class SchedulePlanMonthlyWeekDays : IEquatable<SchedulePlanMonthlyWeekDays>
    {
        public Month[] Months { get; set; }
        public DayOfWeekAppearance[] DayOfWeekAppearance { get; set; }
        public System.DayOfWeek[] DaysOfWeek { get; set; }

        #region Equals

        public bool Equals(SchedulePlanMonthlyWeekDays other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // All three arrays must compare equal. Equals stops at the first array that differs.
            return Months.SequenceEqualSafe(other.Months) && DayOfWeekAppearance.SequenceEqualSafe(other.DayOfWeekAppearance) && DaysOfWeek.SequenceEqualSafe(other.DaysOfWeek);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SchedulePlanMonthlyWeekDays);
        }

        public override int GetHashCode()
        {
            // Combines the same three arrays that Equals compares, so equal settings always hash
            // alike.
            return Months.GetSequenceHashSafe() ^ DayOfWeekAppearance.GetSequenceHashSafe() ^ DaysOfWeek.GetSequenceHashSafe();
        }

        #endregion
    }
}
