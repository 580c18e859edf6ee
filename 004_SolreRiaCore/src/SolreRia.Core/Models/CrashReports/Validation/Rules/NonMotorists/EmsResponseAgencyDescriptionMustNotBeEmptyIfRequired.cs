/*
 * Warns when a non-motorist's selected EMS agency has RequiresDescription set but the agency
 * description is null, empty or whitespace. The two early returns skip the check when there is no
 * agency or when the agency needs no text.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.EmsResponseAgency == null)
            {
                return;
            }

            if (!target.EmsResponseAgency.RequiresDescription)
            {
                return;
            }

            // IsNullOrWhiteSpace treats "   " as blank, so a description of three spaces for a
            // requiring agency still yields one Warning record.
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
