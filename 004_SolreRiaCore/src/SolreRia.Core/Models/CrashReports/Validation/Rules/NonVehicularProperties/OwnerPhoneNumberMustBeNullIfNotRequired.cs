/*
 * Flags an owner phone number as Disallowed on a non-vehicular property when
 * IsOwnerPhoneNumberUnknown is true, with a code-level message built from GetCodeDescription.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerPhoneNumberMustBeNullIfNotRequired : ValidationRuleBase<NonVehicularProperty>
    {
        public OwnerPhoneNumberMustBeNullIfNotRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null check comes first, so only a set number can be reported. An empty string
            // with the flag true still counts as set and fails.
            if (target.OwnerPhoneNumber == null) return;
            if (target.IsOwnerPhoneNumberUnknown)
                report.AddRecord(ValidationStatus.Disallowed)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.OwnerPhoneNumber))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonVehicularProperty.OwnerPhoneNumber)} must be null if {nameof(NonVehicularProperty.IsOwnerPhoneNumberUnknown)} is true.");
        }
    }
}
