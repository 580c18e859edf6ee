/*
 * Raises an error when the medical transportation type is flagged RequiresDescription but the
 * description is null, empty or whitespace. An unset type and an untagged type both return early,
 * so only a tagged choice makes the text mandatory.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Engineer>
    {
        public MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
        {
            // This guard must precede the flag read below to avoid dereferencing null.
            if (target.MedicalTransportationType == null)
            {
                return;
            }

            if (!target.MedicalTransportationType.RequiresDescription)
            {
                return;
            }

            // For example, a tagged type with "" or "   " gives one Error record targeting
            // MedicalTransportationTypeDescription.
            if (string.IsNullOrWhiteSpace(target.MedicalTransportationTypeDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.MedicalTransportationTypeDescription))
                    .Append($"You must describe the type of medical transportation used for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
