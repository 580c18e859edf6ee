/*
 * Reports a SystemError when a train is marked as having no applicable distance after impact but
 * still carries a distance unit. The message uses the code description and property names rather
 * than user wording.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DistanceTraveledAfterImpactUnitMustBeNullIfNotApplicable : ValidationRuleBase<Train>
    {
        public DistanceTraveledAfterImpactUnitMustBeNullIfNotApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // When the flag is false this rule does nothing, whatever the unit holds, and the
            // not-empty rule covers that case.
            if (target.IsDistanceTraveledAfterImpactNotApplicable)
            {
                if (target.DistanceTraveledAfterImpactUnit.HasValue)
                {
                    // Only the unit is targeted, not the flag.
                    report.AddRecord(ValidationStatus.SystemError)
                          .ForRule(this)
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpactUnit))
                          .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.DistanceTraveledAfterImpactUnit)} must be null when {nameof(Train.IsDistanceTraveledAfterImpactNotApplicable)} is true.");
                }
            }
        }
    }
}
