/*
 * Warns when the non-motorist's medical transportation type has RequiresDescription set but
 * MedicalTransportationTypeDescription is null, empty or whitespace. Early returns skip the check
 * when no type is chosen or the type needs no text.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.MedicalTransportationType == null)
            {
                return;
            }

            if (!target.MedicalTransportationType.RequiresDescription)
            {
                return;
            }

            // A requiring type with a whitespace-only description still fails. It adds one Warning
            // record whose message names the person through GetHumanReadableDescription.
            if (string.IsNullOrWhiteSpace(target.MedicalTransportationTypeDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.MedicalTransportationTypeDescription))
                    .Append($"You must describe the type of medical transportation used for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
