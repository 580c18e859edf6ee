/*
 * Requires a unit for the after-impact distance unless the train is marked not applicable, adding
 * a user-facing Error that targets the unit.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DistanceTraveledAfterImpactUnitMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
    {
        public DistanceTraveledAfterImpactUnitMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Not applicable exempts the unit entirely, and
            // DistanceTraveledAfterImpactUnitMustBeNullIfNotApplicable then requires it to be
            // null.
            if (target.IsDistanceTraveledAfterImpactNotApplicable)
            {
                return;
            }

            // Only a missing unit is checked here. An undefined enum value passes this check and
            // is caught by DistanceTraveledAfterImpactUnitMustBeDefinedValue.
            if (!target.DistanceTraveledAfterImpactUnit.HasValue)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.DistanceTraveledAfterImpactUnit))
                      .Append("You must enter the unit of measurement for the distance " + MetadataProvider.GetHumanReadableDescription(target) + " traveled after impact.");
            }
        }
    }
}
