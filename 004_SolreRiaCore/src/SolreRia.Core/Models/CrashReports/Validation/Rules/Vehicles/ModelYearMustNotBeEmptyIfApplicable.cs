/*
 * Adds a missing record when a vehicle's model year is neither entered nor marked unknown, so one
 * of the two must be given.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ModelYearMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        public ModelYearMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Marking the year unknown satisfies this rule; a year entered alongside the flag is
            // caught by ModelYearMustBeNullIfUnknown.
            if (target.IsModelYearUnknown)
            {
                return;
            }

            // Only presence is checked here; ModelYearMustNotExceedCrashYearByMoreThanOne compares
            // the value against the crash date.
            if (!target.ModelYear.HasValue)
            {
                report.AddRecord(ValidationStatus.Missing)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.ModelYear))
                    .Append($"You must enter the model year for {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
            }
        }
    }
}
