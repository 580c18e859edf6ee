/*
 * Records an Error when the owner's chosen address state for a damaged non-vehicular property
 * carries RequiresDescription but the state description is null, empty or whitespace.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerAddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonVehicularProperty>
    {
        public OwnerAddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing state, or a state without the flag, returns with no record, so the
            // description is only demanded for flagged states. Its length is bounded separately by
            // the maximum-length rule.
            if (target.OwnerAddressState == null) return;
            if (!target.OwnerAddressState.RequiresDescription) return;
            if (string.IsNullOrWhiteSpace(target.OwnerAddressStateDescription))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.OwnerAddressStateDescription))
                    .Append($"You must describe the state from the address of the owner of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
