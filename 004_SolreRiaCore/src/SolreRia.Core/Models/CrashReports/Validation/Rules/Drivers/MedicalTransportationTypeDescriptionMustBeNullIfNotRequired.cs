/*
 * Reports an Errored record when a driver has a medical transportation type description that the
 * selected type does not call for. The companion rule in this folder demands a description when
 * the type requires one. Together the two rules allow text only when RequiresDescription is true.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class MedicalTransportationTypeDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Driver>
    {
        public MedicalTransportationTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing type counts as not requiring a description, so the check still runs when
            // no type is selected.
            if (target.MedicalTransportationType == null || !target.MedicalTransportationType.RequiresDescription)
            {
                // Only null passes. An empty string is not null, so a null type with description
                // "" still produces the error.
                if (target.MedicalTransportationTypeDescription != null)
                {
                    // Errored, not Invalid, because this state points to bad data rather than a
                    // field the user left blank.
                    report.AddRecord(ValidationStatus.Errored)
                        .ForRule(this)
                        .AddTarget(target, nameof(Driver.MedicalTransportationTypeDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Driver.MedicalTransportationTypeDescription)} must be null if {nameof(Driver.MedicalTransportationType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
