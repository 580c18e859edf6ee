/*
 * Requires an owner phone number on a non-vehicular property unless IsOwnerPhoneNumberUnknown is
 * set, recording an Error when the number is null, empty or whitespace.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerPhoneNumberMustNotBeEmptyIfRequired : ValidationRuleBase<NonVehicularProperty>
    {
        public OwnerPhoneNumberMustNotBeEmptyIfRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // When the unknown flag is set, the matching must-be-null rule governs the field
            // instead. For example, the flag false and a number made only of spaces give one Error
            // here.
            if(target.IsOwnerPhoneNumberUnknown) return;
            if (string.IsNullOrWhiteSpace(target.OwnerPhoneNumber))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.OwnerPhoneNumber))
                    .Append($"You must enter the phone number of the owner of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
