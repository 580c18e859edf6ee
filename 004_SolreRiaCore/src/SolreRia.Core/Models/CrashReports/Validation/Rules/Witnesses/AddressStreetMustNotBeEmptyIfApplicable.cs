/*
 * Adds a record when a witness whose address is not marked unknown has an AddressStreet that is
 * null, empty or whitespace only.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressStreetMustNotBeEmptyIfApplicable : ValidationRuleBase<Witness>
    {
        public AddressStreetMustNotBeEmptyIfApplicable(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // An unknown address needs no street. AddressStreetMustBeNullIfUnknown then requires
            // it to be null.
            if (target.IsAddressUnknown)
                return;

            if (string.IsNullOrWhiteSpace(target.AddressStreet))
            {
                // The message names the witness through GetHumanReadableDescription, not the
                // GetCodeDescription used by the MustBeNull rules.
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressStreet))
                      .Append($"You must enter the street address of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
