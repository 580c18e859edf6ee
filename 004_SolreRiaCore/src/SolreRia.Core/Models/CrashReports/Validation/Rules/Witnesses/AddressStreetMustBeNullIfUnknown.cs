/*
 * Adds an Information record when a witness has IsAddressUnknown set but still carries an
 * AddressStreet. It pairs with AddressStreetMustNotBeEmptyIfApplicable, so the flag decides
 * whether the street must be absent or present.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressStreetMustBeNullIfUnknown : ValidationRuleBase<Witness>
    {
        public AddressStreetMustBeNullIfUnknown(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any non-null street counts, even blank text.
            if (target.IsAddressUnknown && target.AddressStreet != null)
            {
                report.AddRecord(ValidationStatus.Information)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressStreet))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AddressStreet)} must be null when {nameof(target.IsAddressUnknown)} is true");
            }
        }
    }
}
