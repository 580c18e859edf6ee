/*
 * Reports an Error when an EMS agency description is present but no agency is selected, or the
 * selected agency lacks the RequiresDescription tag. It mirrors the rule that warns when a
 * required agency description is blank.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EmsResponseAgencyDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver>
    {
        public EmsResponseAgencyDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null agency is treated the same as one without the tag, so a description left
            // behind after the agency is cleared gets flagged.
            if (target.EmsResponseAgency == null || !target.EmsResponseAgency.RequiresDescription)
            {
                // The test is against null only, so an empty string is also reported.
                if (target.EmsResponseAgencyDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.EmsResponseAgencyDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.EmsResponseAgencyDescription)} must be null if {nameof(target.EmsResponseAgency)} does not have the {nameof(Tags.RequiresDescription)} tag.");
                }
            }
        }
    }
}
