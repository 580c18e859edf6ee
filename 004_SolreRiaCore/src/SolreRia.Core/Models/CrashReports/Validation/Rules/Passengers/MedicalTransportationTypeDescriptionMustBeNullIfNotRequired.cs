/*
 * Raises an Error when a passenger has a medical transportation type description but no
 * transportation type is chosen, or the chosen type lacks the RequiresDescription flag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalTransportationTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
    {
        public MedicalTransportationTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null test guards the flag read through short-circuiting. Only a null description
            // passes, so a blank string left behind after changing the type is still flagged.
            if (target.MedicalTransportationType == null || !target.MedicalTransportationType.RequiresDescription)
            {
                if (target.MedicalTransportationTypeDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error).
                           ForRule(this).
                           AddTarget(target, "MedicalTransportationTypeDescription").
                           Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalTransportationTypeDescription)} must be null if {nameof(target.MedicalTransportationType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
