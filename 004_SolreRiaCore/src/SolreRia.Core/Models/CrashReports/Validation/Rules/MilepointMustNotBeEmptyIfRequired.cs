/*
 * Requires a milepoint only when two tags line up: the selected location source requires a
 * milepoint and the road classification is a road. A missing milepoint in that case is reported at
 * Critical status, not Error.
 */
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class MilepointMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="MilepointMustNotBeEmptyIfRequired"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public MilepointMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        // A null location source or road classification makes the null-conditional chain fall back
        // to false, so the rule is skipped rather than failing. For example, a source that
        // requires a milepoint but has no road classification yields no record.
        if (target.LocationSource?.RequiresMilepoint ?? false)
        {
            if (target.RoadClassification?.IsRoad ?? false)
            {
                // Require the milepoint.
                if (!target.Milepoint.HasValue)
                {
                    report
                        .AddRecord(ValidationStatus.Critical)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.Milepoint))
                        .Append("Milepoint must not be null when LocationSource contains the \"RequiresMilepoint\" tag and RoadClassification contains the \"Road\" tag.");
                }
            }
        }
    }
}
