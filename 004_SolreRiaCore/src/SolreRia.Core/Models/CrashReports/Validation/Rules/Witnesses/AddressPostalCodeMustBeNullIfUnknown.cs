/*
 * Adds an Information record when a witness has IsAddressUnknown set but still carries an
 * AddressPostalCode. It pairs with AddressPostalCodeMustNotBeEmptyIfApplicable, so the flag
 * decides whether the code must be absent or present.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressPostalCodeMustBeNullIfUnknown : ValidationRuleBase<Witness>
    {
        public AddressPostalCodeMustBeNullIfUnknown(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any non-null postal code counts, even blank text.
            if (target.IsAddressUnknown && target.AddressPostalCode != null)
            {
                report.AddRecord(ValidationStatus.Information)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressPostalCode))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AddressPostalCode)} must be null when {nameof(target.IsAddressUnknown)} is true");
            }
        }
    }
}
