/*
 * Adds a record when a witness whose address is not marked unknown has an AddressCity that is
 * null, empty or whitespace only.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressCityMustNotBeEmptyIfApplicable : ValidationRuleBase<Witness>
    {
        public AddressCityMustNotBeEmptyIfApplicable(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // An unknown address needs no city. In that case AddressCityMustBeNullIfUnknown
            // requires the city to be null instead.
            if (target.IsAddressUnknown)
                return;

            if (string.IsNullOrWhiteSpace(target.AddressCity))
            {
                // The message names the witness through GetHumanReadableDescription, not the
                // GetCodeDescription used by the MustBeNull rules.
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressCity))
                      .Append($"You must enter the city of the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
