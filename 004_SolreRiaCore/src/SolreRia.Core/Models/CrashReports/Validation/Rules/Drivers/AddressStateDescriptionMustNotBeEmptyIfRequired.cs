/*
 * Raises an error when a driver's address state is flagged RequiresDescription but no usable
 * description was entered. The two early returns skip a null state and an untagged state, so this
 * rule only judges the text once a tagged state has been chosen.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class AddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver>
    {
        public AddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Guards the flag read on the next check against a missing state.
            if (target.AddressState == null)
            {
                return;
            }

            if (!target.AddressState.RequiresDescription)
            {
                return;
            }

            // Null, empty and whitespace-only text all fail. For example, "  " is reported even
            // though it is not null.
            if (string.IsNullOrWhiteSpace(target.AddressStateDescription))
            {
                // The record targets the description property, so the error attaches to that
                // field.
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.AddressStateDescription))
                    .Append($"You must describe the state for the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
