/*
 * Reports an Invalid record when the driver's medical transportation type requires a description
 * but none was given. The rule returns early in two cases: when no type is selected, and when the
 * selected type has no RequiresDescription flag. It only reads the driver and writes at most one
 * record to the report.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Driver>
    {
        public MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.MedicalTransportationType == null)
            {
                return; // the upstream validation rule ensures that this will be filled out
            }

            // Types without the flag need no description. The companion null rule reports any text
            // that was entered anyway.
            if (!target.MedicalTransportationType.RequiresDescription)
            {
                return;
            }

            // IsNullOrWhiteSpace rejects null, "" and blank text such as "   ", and each of these
            // produces the record. "Ambulance" passes.
            if (string.IsNullOrWhiteSpace(target.MedicalTransportationTypeDescription))
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.MedicalTransportationTypeDescription))
                    .Append($"You must describe the type of medical transportation used for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
