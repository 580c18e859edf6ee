/*
 * Adds an Information record when a witness has IsAddressUnknown set but still has an AddressState
 * selected. It pairs with AddressStateMustNotBeEmptyIfApplicable, which requires a state when the
 * flag is false.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressStateMustBeNullIfUnknown : ValidationRuleBase<Witness>
    {
        public AddressStateMustBeNullIfUnknown(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // AddressState is a selected value rather than text, so only its presence is tested.
            if (target.IsAddressUnknown && target.AddressState != null)
            {
                report.AddRecord(ValidationStatus.Information)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressState))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AddressState)} must be null when {nameof(target.IsAddressUnknown)} is true");
            }
        }
    }
}
