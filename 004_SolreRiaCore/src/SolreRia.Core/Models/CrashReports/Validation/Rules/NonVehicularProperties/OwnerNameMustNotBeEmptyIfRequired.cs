/*
 * Requires an owner name on a non-vehicular property unless IsOwnerNameUnknown is set, recording
 * an Error that asks for the name or the Unknown choice.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerNameMustNotBeEmptyIfRequired : ValidationRuleBase<NonVehicularProperty>
    {
        public OwnerNameMustNotBeEmptyIfRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // Together with OwnerNameMustBeNullIfNotRequired this leaves two passing states: the
            // flag set with a null name, or the flag clear with a non-blank name.
            if(target.IsOwnerNameUnknown) return;
            if (string.IsNullOrWhiteSpace(target.OwnerName))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.OwnerName))
                    .Append($"You must enter the name of the owner of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
