/*
 * Warns when a vehicle's model year is more than one year later than the year of the crash date on
 * the vehicle's Root.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ModelYearMustNotExceedCrashYearByMoreThanOne : ValidationRuleBase<Vehicle>
    {
        public ModelYearMustNotExceedCrashYearByMoreThanOne(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Without both a crash date and a model year there is nothing to compare, so no
            // warning is added.
            if (!target.Root.CrashDate.HasValue || !target.ModelYear.HasValue)
            {
                return;
            }

            // For crash year Y, model year Y+1 passes and Y+2 is warned about; the comparison uses
            // the crash date's year, not today's.
            if (target.ModelYear.Value > target.Root.CrashDate.Value.Year + 1)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.ModelYear))
                    .Append($"{MetadataProvider.GetHumanReadableDescription(target)}'s model year cannot exceed the current year by more than 1.");
            }
        }
    }
}
