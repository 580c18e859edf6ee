/*
 * Reports an error when a vehicle's tag is marked non-expiring but still carries a tag year.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagYearMustBeNullIfNonExpiring : ValidationRuleBase<Vehicle>
    {
        public TagYearMustBeNullIfNonExpiring(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsTagNonExpiring)
            {
                // Only the presence of a year is checked, and an expiring tag is not inspected.
                // Example: the flag set to true with any year gives an error, while the flag set
                // to true with a null year passes.
                if (target.TagYear != null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.TagYear))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TagYear)} must be null when {nameof(target.IsTagNonExpiring)} is true.");
                }
            }
        }
    }
}
