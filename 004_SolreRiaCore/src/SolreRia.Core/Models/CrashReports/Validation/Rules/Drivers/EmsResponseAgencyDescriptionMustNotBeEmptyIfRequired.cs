/*
 * Warns when the selected EMS response agency requires a description and the driver's agency
 * description is null, empty or whitespace. The two early returns skip drivers with no agency and
 * agencies without the tag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver>
    {
        public EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Checked first so RequiresDescription is never read from a null agency.
            if (target.EmsResponseAgency == null)
            {
                return;
            }

            if (!target.EmsResponseAgency.RequiresDescription)
            {
                return;
            }

            // An empty string and whitespace-only text are treated the same as null.
            if (string.IsNullOrWhiteSpace(target.EmsResponseAgencyDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.EmsResponseAgencyDescription))
                    .Append($"You must describe the EMS agency that transported {MetadataProvider.GetHumanReadableDescription(target)} to a medical facility.");
            }
        }
    }
}
