/*
 * Reports an Error when the Conductor's MedicalTransportationType has RequiresDescription but
 * MedicalTransportationTypeDescription is null, empty or whitespace. With the must-be-null rule,
 * this keeps the description's presence in step with that tag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Conductor>
    {
        public MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // Missing or untagged types end the check with no record. For example, a tagged type
            // with description "   " fails here, while the same value with no type is left to the
            // must-be-null rule.
            if (target.MedicalTransportationType == null)
            {
                return;
            }
            if (!target.MedicalTransportationType.RequiresDescription)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(target.MedicalTransportationTypeDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Conductor.MedicalTransportationTypeDescription))
                    .Append($"You must describe the type of medical transportation used for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
