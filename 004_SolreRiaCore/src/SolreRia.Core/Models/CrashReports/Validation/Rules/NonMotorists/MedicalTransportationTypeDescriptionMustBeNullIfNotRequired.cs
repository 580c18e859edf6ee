/*
 * Reports an Error when a non-motorist has a medical transportation type description although the
 * type is unset or lacks RequiresDescription. It complements the rule that warns when a required
 * description is blank.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class MedicalTransportationTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public MedicalTransportationTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing type and a non-requiring type are handled alike: the description must be
            // exactly null, so even "" or whitespace adds one Error record.
            if (target.MedicalTransportationType == null ||
                 !target.MedicalTransportationType.RequiresDescription)
            {
                if (target.MedicalTransportationTypeDescription != null)
                {
                    report
                       .AddRecord(ValidationStatus.Error)
                       .ForRule(this)
                       .AddTarget(target, nameof(target.MedicalTransportationTypeDescription))
                       .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalTransportationTypeDescription)} must be null if {nameof(target.MedicalTransportationType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
