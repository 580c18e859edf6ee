/*
 * Reports an Error when a passenger has an address state description even though no address state
 * is chosen, or the chosen state lacks the RequiresDescription flag. It is the opposite of the
 * rule that demands a description when the flag is set.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
    {
        public AddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null AddressState counts as not needing a description. Any non-null description is
            // then flagged, even an empty string.
            if (target.AddressState == null || !target.AddressState.RequiresDescription)
            {
                if (target.AddressStateDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error).
                           ForRule(this).
                           AddTarget(target, "AddressStateDescription").
                           Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AddressStateDescription)} must be null if {nameof(target.AddressState)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
