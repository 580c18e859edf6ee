/*
 * Requires the owner's street on a non-vehicular property unless the owner's address is marked
 * unknown. The Error it records suggests entering the street or selecting Unknown.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerAddressStreetMustNotBeEmptyIfApplicable : ValidationRuleBase<NonVehicularProperty>
    {
        public OwnerAddressStreetMustNotBeEmptyIfApplicable(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // With the unknown flag set, the check ends at once. Otherwise null, empty and
            // whitespace-only streets all count as missing, so a street of only spaces gives one
            // Error.
            if(target.IsOwnerAddressUnknown) return;
            if (string.IsNullOrWhiteSpace(target.OwnerAddressStreet))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.OwnerAddressStreet))
                    .Append($"You must enter the street for the address of the owner of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
