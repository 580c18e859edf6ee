using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class LightConditionShouldNotBeDawnOrDuskWhenInconsistentWithCrashTime : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// FindSystemTimeZoneById throws if the host has no zone with this id. Because this is a static
    /// initializer, that failure makes the whole type unusable.
    /// </summary>
    public static readonly TimeZoneInfo TimeZone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
    /// <summary>
    /// Each window begins at its start time, inclusive, and ends before its end time. The first
    /// four values apply outside daylight saving time and the last four inside it.
    /// </summary>
    public static readonly Time DawnStartTimeStandard = new Time(5, 30);
    public static readonly Time DawnEndTimeStandard = new Time(7, 45);
    public static readonly Time DuskStartTimeStandard = new Time(16, 30);
    public static readonly Time DuskEndTimeStandard = new Time(19, 00);
    public static readonly Time DawnStartTimeDaylight = new Time(5, 15);
    public static readonly Time DawnEndTimeDaylight = new Time(8, 00);
    public static readonly Time DuskStartTimeDaylight = new Time(17, 45);
    public static readonly Time DuskEndTimeDaylight = new Time(21, 15);

    /// <summary>
    /// Initializes a new instance of the <see cref="LightConditionShouldNotBeDawnOrDuskWhenInconsistentWithCrashTime"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public LightConditionShouldNotBeDawnOrDuskWhenInconsistentWithCrashTime(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    /// <summary>
    /// This rule only looks at reports whose light condition is dawn/dusk. A crash time outside
    /// both windows adds an Information record, never an error.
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

        if (!target.LightCondition.IsDawnDusk)
        {
            return;
        }

        // The date chooses which set of windows applies. The comparison itself uses CrashTime, so
        // both values must be present.
        var dawnStartTime = GetDawnStartTime(target.CrashDateTime.Value);
        var dawnEndTime = GetDawnEndTime(target.CrashDateTime.Value);
        var duskStartTime = GetDuskStartTime(target.CrashDateTime.Value);
        var duskEndTime = GetDuskEndTime(target.CrashDateTime.Value);

        // For dawn, listed dawn start time should be before the crash time and listed dawn end time should be after the crash time.
        // For dusk, listed dusk start time should be before the crash time and listed dusk end time should be after the crash time.
        // If the above conditions are not met, the condition selected is inappropriate for the time of day that the crash occurred.
        if (target.CrashTime.Value.CompareTo(dawnStartTime) < 0 ||
            (target.CrashTime.Value.CompareTo(dawnEndTime) >= 0 && target.CrashTime.Value.CompareTo(duskStartTime) < 0) ||
            target.CrashTime.Value.CompareTo(duskEndTime) >= 0)
        {
            // In standard time, 06:00 and 17:00 pass. 07:45 and 12:00 fall in the gap between dawn
            // end and dusk start, and 05:00 and 19:00 fall outside both windows, so all four are
            // flagged.
            report
                .AddRecord(ValidationStatus.Information)
                .ForRule(this)
                .AddTarget(target, nameof(target.LightCondition))
                .Append($"\"{target.LightCondition.Name}\" may not be an appropriate description for a crash that occurred at {target.CrashTime.Value}.");
        }
    }

    /// <summary>
    /// The four getters return the daylight value when the zone reports daylight saving time for
    /// the given date.
    /// </summary>
    public static Time GetDawnStartTime(DateTime date)
    {
        return TimeZone.IsDaylightSavingTime(date)
            ? DawnStartTimeDaylight
            : DawnStartTimeStandard;
    }

    public static Time GetDawnEndTime(DateTime date)
    {
        return TimeZone.IsDaylightSavingTime(date)
            ? DawnEndTimeDaylight
            : DawnEndTimeStandard;
    }

    public static Time GetDuskStartTime(DateTime date)
    {
        return TimeZone.IsDaylightSavingTime(date)
            ? DuskStartTimeDaylight
            : DuskStartTimeStandard;
    }

    public static Time GetDuskEndTime(DateTime date)
    {
        return TimeZone.IsDaylightSavingTime(date)
            ? DuskEndTimeDaylight
            : DuskEndTimeStandard;
    }
}
