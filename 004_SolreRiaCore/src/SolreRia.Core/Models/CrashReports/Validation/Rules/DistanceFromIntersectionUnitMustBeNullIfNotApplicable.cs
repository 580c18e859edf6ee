/*
 * Flags a crash report with an Error when the distance from the intersection is marked not
 * applicable but a unit is still set. It pairs with the rule that warns when the unit is missing
 * while the distance applies.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DistanceFromIntersectionUnitMustBeNullIfNotApplicable : ValidationRuleBase<CrashReport>
    {
        public DistanceFromIntersectionUnitMustBeNullIfNotApplicable(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsDistanceFromIntersectionNotApplicable)
            {
                // Any non-null unit fails here, whatever its value; a null unit with the flag set
                // passes without a record.
                if (target.DistanceFromIntersectionUnit != null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistanceFromIntersectionUnit))
                        .Append("DistanceFromIntersectionUnit must be null when IsDistanceFromIntersectionNotApplicable is true.");
                }
            }
        }
    }
}
