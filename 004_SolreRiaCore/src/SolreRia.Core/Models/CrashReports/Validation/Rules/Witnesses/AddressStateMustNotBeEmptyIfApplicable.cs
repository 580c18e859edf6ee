/*
 * Adds a record when a witness whose address is not marked unknown has no AddressState selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressStateMustNotBeEmptyIfApplicable : ValidationRuleBase<Witness>
    {
        public AddressStateMustNotBeEmptyIfApplicable(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // An unknown address needs no state. AddressStateMustBeNullIfUnknown then requires it
            // to be null.
            if (target.IsAddressUnknown)
                return;

            // Only null is tested, since AddressState is not a string. Whether it needs a
            // description is left to the AddressStateDescription rules.
            if (target.AddressState is null)
            {
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressState))
                      .Append($"You must enter the state of the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
