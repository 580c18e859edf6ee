/*
 * Warns when a vehicle's tag year lies too far before the year of the crash date on the vehicle's
 * Root. The check is skipped when either the tag year or the crash date is absent.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagYearShouldNotBeLessThanCrashYearByMoreThanAllowed : ValidationRuleBase<Vehicle>
    {
        public const int AllowedYearsInPast = 2;

        public TagYearShouldNotBeLessThanCrashYearByMoreThanAllowed(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.TagYear == null)
            {
                return;
            }
            if (target.Root.CrashDate == null)
            {
                return;
            }
            // The bound is inclusive: with a 2020 crash and AllowedYearsInPast of 2 the threshold
            // is 2018, so 2019 passes and a year of 2018 or earlier adds a warning.
            if (target.TagYear.Value <= target.Root.CrashDate.Value.Year - AllowedYearsInPast)
            {
                report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.TagYear))
                .Append($"The registration year for {MetadataProvider.GetHumanReadableDescription(target)} should not be more than {"year".ToQuantity(AllowedYearsInPast)} before the crash year.");
            }
        }
    }
}
