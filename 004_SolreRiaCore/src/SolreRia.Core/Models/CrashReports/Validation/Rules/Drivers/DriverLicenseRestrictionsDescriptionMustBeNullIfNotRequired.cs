/*
 * Reports an Error when a driver has a license-restrictions description but none of the selected
 * restrictions has RequiresDescription set. It pairs with the rule that warns about a blank
 * required description, so the description should be present only when some restriction asks for
 * it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseRestrictionsDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver>
    {
        public DriverLicenseRestrictionsDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty restriction list makes Any return false, so any non-null description is
            // reported here, even an empty string.
            if (!target.DriverLicenseRestrictions.Any(x => x.RequiresDescription) && target.DriverLicenseRestrictionsDescription != null)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseRestrictionsDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DriverLicenseRestrictionsDescription)} must be null if {nameof(target.DriverLicenseRestrictions)} does not have the {nameof(DriverLicenseRestriction.RequiresDescription)} tag.");
            }
        }
    }
}
