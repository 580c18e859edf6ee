/*
 * Requires an owner address state on a non-vehicular property unless the owner's address is marked
 * unknown. The Error it records tells the user to enter the state or select Unknown.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerAddressStateMustNotBeEmptyIfApplicable : ValidationRuleBase<NonVehicularProperty>
    {
        public OwnerAddressStateMustNotBeEmptyIfApplicable(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // The unknown flag is tested first, so a marked-unknown address never yields this
            // error, whatever the state holds. Otherwise only a null state fails.
            if(target.IsOwnerAddressUnknown) return;
            if (target.OwnerAddressState == null)
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.OwnerAddressState))
                    .Append($"You must enter the state for the address of the owner of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
