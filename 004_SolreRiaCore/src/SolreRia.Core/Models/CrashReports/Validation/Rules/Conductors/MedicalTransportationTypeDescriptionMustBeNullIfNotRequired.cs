/*
 * Reports a Fatal record when a Conductor has a MedicalTransportationTypeDescription although
 * MedicalTransportationType is null or lacks RequiresDescription. It is the counterpart of the
 * rule that demands the description when the type requires one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class MedicalTransportationTypeDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Conductor>
    {
        public MedicalTransportationTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any non-null description fails this branch, even "" or whitespace. For example, an
            // untagged type with description "" yields Fatal, with a message built from the
            // code-oriented description and the property names.
            if (target.MedicalTransportationType == null || !target.MedicalTransportationType.RequiresDescription)
            {
                if (target.MedicalTransportationTypeDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Fatal)
                        .ForRule(this)
                        .AddTarget(target, nameof(Conductor.MedicalTransportationTypeDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Conductor.MedicalTransportationTypeDescription)} must be null if {nameof(Conductor.MedicalTransportationType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
