/*
 * Reports an Error when the Conductor's EmsResponseAgency carries RequiresDescription but
 * EmsResponseAgencyDescription is null, empty or whitespace. Together with the must-be-null rule,
 * this ties the presence of a description to that tag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Conductor>
    {
        public EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing agency, or one without the tag, ends the check silently. For example, a
            // tagged agency with description "  " fails, while the same text with no agency is
            // left to the must-be-null rule.
            if (target.EmsResponseAgency == null)
            {
                return;
            }
            if (!target.EmsResponseAgency.RequiresDescription)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(target.EmsResponseAgencyDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Conductor.EmsResponseAgencyDescription))
                    .Append($"You must describe the EMS agency that transported {MetadataProvider.GetHumanReadableDescription(target)} to a medical facility.");
            }
        }
    }
}
