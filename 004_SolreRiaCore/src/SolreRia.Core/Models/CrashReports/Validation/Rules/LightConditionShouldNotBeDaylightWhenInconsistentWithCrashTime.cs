using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class LightConditionShouldNotBeDaylightWhenInconsistentWithCrashTime : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// FindSystemTimeZoneById throws if the host has no zone with this id, and that failure makes
    /// the type unusable.
    /// </summary>
    public static readonly TimeZoneInfo TimeZone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
    /// <summary>
    /// In standard time a daylight crash is accepted from 05:45 up to, but not including, 18:45.
    /// Under daylight saving the window is 05:30 to before 21:00.
    /// </summary>
    public static readonly Time MorningTimeStandard = new Time(5, 45);
    public static readonly Time EveningTimeStandard = new Time(18, 45);
    public static readonly Time MorningTimeDaylight = new Time(5, 30);
    public static readonly Time EveningTimeDaylight = new Time(21, 0);

    /// <summary>
    /// Initializes a new instance of the <see cref="LightConditionShouldNotBeDaylightWhenInconsistentWithCrashTime"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public LightConditionShouldNotBeDaylightWhenInconsistentWithCrashTime(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <summary>
    /// This rule applies only to daylight conditions and only reports at Information level.
    /// </summary>
    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        if (!target.CrashTime.HasValue)
        {
            return;
        }

        if (!target.CrashDateTime.HasValue)
        {
            return;
        }

        if (target.LightCondition is null)
        {
            return;
        }

        if (!target.LightCondition.IsDaylight)
        {
            return;
        }

        var morningTime = GetMorningTime(target.CrashDateTime.Value);
        var eveningTime = GetEveningTime(target.CrashDateTime.Value);

        // Listed morning daylight time should be before the crash time and listed evening daylight time should be after the crash time.
        // If the above conditions are not met, the condition selected is inappropriate for the time of day that the crash occurred.
        if (target.CrashTime.Value.CompareTo(eveningTime) >= 0 || target.CrashTime.Value.CompareTo(morningTime) < 0)
        {
            // In standard time, 05:44 and 18:45 are flagged and 12:00 is not. The morning bound is
            // inclusive and the evening bound is exclusive.
            report
                .AddRecord(ValidationStatus.Information)
                .ForRule(this)
                .AddTarget(target, nameof(target.LightCondition))
                .Append($"\"{target.LightCondition.Name}\" may not be an appropriate description for a crash that occurred at {target.CrashTime.Value}.");
        }
    }

    public static Time GetMorningTime(DateTime date)
    {
        return TimeZone.IsDaylightSavingTime(date)
            ? MorningTimeDaylight
            : MorningTimeStandard;
    }

    public static Time GetEveningTime(DateTime date)
    {
        return TimeZone.IsDaylightSavingTime(date)
            ? EveningTimeDaylight
            : EveningTimeStandard;
    }
}
