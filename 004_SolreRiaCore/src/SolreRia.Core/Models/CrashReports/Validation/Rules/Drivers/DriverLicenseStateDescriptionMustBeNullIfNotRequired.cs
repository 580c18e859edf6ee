/*
 * Reports an Error when a license-state description is present but no state is selected, or the
 * selected state lacks the RequiresDescription tag. Together with the rule that warns about a
 * blank required description, it keeps the free-text field consistent with the state choice.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver>
    {
        public DriverLicenseStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null state is treated the same as a state without the tag, so a leftover
            // description is flagged.
            if (target.DriverLicenseState == null || !target.DriverLicenseState.RequiresDescription)
            {
                // Only null counts as absent, so an empty or whitespace string is still reported.
                if (target.DriverLicenseStateDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DriverLicenseStateDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DriverLicenseStateDescription)} must be null if {nameof(target.DriverLicenseState)} does not have the {nameof(Tags.RequiresDescription)} tag.");
                }
            }
        }
    }
}
