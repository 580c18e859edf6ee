/*
 * Adds a record when a witness whose address is not marked unknown has an AddressPostalCode that
 * is null, empty or whitespace only.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressPostalCodeMustNotBeEmptyIfApplicable : ValidationRuleBase<Witness>
    {
        public AddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // An unknown address needs no postal code. In that case
            // AddressPostalCodeMustBeNullIfUnknown requires it to be null instead.
            if (target.IsAddressUnknown)
                return;

            if (string.IsNullOrWhiteSpace(target.AddressPostalCode))
            {
                // The message names the witness through GetHumanReadableDescription, not the
                // GetCodeDescription used by the MustBeNull rules.
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressPostalCode))
                      .Append($"You must enter the postal code of the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
