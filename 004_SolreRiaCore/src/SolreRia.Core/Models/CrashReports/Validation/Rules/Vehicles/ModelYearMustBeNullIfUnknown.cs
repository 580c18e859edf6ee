/*
 * Reports an error when a vehicle is marked as having an unknown model year yet still holds a
 * model year value.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ModelYearMustBeNullIfUnknown : ValidationRuleBase<Vehicle>
    {
        public ModelYearMustBeNullIfUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // When the flag is false this rule adds nothing; ModelYearMustNotBeEmptyIfApplicable
            // covers a missing year in that case.
            if (target.IsModelYearUnknown)
            {
                // Any value, zero included, is reported, because the unknown flag and a year must
                // not both be set.
                if (target.ModelYear.HasValue)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.ModelYear))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.ModelYear)} must be null when {nameof(Vehicle.IsModelYearUnknown)} is true.");
                }
            }
        }
    }
}
