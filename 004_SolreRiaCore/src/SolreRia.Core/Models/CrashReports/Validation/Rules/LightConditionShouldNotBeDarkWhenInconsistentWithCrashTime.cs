/*
 * Warns when the light condition is a dark value but the crash time falls in a daytime window. The
 * window depends on whether the crash date is in daylight saving time for a fixed time zone.
 * ValidateCore checks that time, date and light condition are present. It then asks GetMorningTime
 * and GetEveningTime for the bounds of that date and compares CrashTime against them. The public
 * static helpers and bounds can also be used on their own.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    using ECrash.Core.Models;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class LightConditionShouldNotBeDarkWhenInconsistentWithCrashTime : ValidationRuleBase<CrashReport>
    {
        /// <summary>
        /// Bounds used on dates outside daylight saving time: dark is questioned from 07:15 up to,
        /// but not including, 17:00.
        /// </summary>
        public static readonly Time MorningTimeStandard = new Time(07, 15);
        public static readonly Time EveningTimeStandard = new Time(17, 00);

        /// <summary>
        /// Bounds used on daylight saving dates: the window runs from 07:30 up to, but not
        /// including, 18:15.
        /// </summary>
        public static readonly Time MorningTimeDaylight = new Time(07, 30);
        public static readonly Time EveningTimeDaylight = new Time(18, 15);

        /// <summary>
        /// Resolved once with the type's static fields. Its IsDaylightSavingTime decides which pair
        /// of bounds applies.
        /// </summary>
        public static readonly TimeZoneInfo TimeZone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");

        public LightConditionShouldNotBeDarkWhenInconsistentWithCrashTime(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both values are needed: CrashDateTime selects the bounds and CrashTime is the value
            // compared.
            if (target.CrashTime.HasValue && target.CrashDateTime.HasValue)
            {
                if (target.LightCondition == null)
                {
                    return;
                }

                // Light conditions that are not dark are never questioned, whatever the time.
                if (target.LightCondition.IsDark)
                {
                    var morningTime = GetMorningTime(target.CrashDateTime.Value);
                    var eveningTime = GetEveningTime(target.CrashDateTime.Value);

                    // The morning bound is inclusive and the evening bound exclusive. On a
                    // standard-time date a dark crash at 07:15 warns, at 17:00 does not, and at
                    // 07:14 does not.
                    if (target.CrashTime.Value.CompareTo(morningTime) >= 0)
                    {
                        if (target.CrashTime.Value.CompareTo(eveningTime) < 0)
                        {
                            var record = report.AddRecord(ValidationStatus.Warning)
                                .ForRule(this)
                                .AddTarget(target, nameof(CrashReport.LightCondition));

                            record.Append($"\"{target.LightCondition.Name}\" may not be an appropriate description for a crash that occurred at {target.CrashTime.Value}.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the morning bound for the date's daylight saving status in TimeZone. Only that
        /// status is used from the date, so the time of day inside it does not affect the bound.
        /// </summary>
        public static Time GetMorningTime(DateTime date)
        {
            if (TimeZone.IsDaylightSavingTime(date))
            {
                return MorningTimeDaylight;
            }

            return MorningTimeStandard;
        }

        /// <summary>
        /// Returns the evening bound in the same way. On a daylight saving date this is 18:15,
        /// otherwise 17:00.
        /// </summary>
        public static Time GetEveningTime(DateTime date)
        {
            if (TimeZone.IsDaylightSavingTime(date))
            {
                return EveningTimeDaylight;
            }

            return EveningTimeStandard;
        }
    }
}
