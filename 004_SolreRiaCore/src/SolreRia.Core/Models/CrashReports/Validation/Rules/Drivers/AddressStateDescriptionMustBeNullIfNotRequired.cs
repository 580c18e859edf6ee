/*
 * Warns when a driver still carries an address state description that the chosen state does not
 * call for. The description counts as unneeded when AddressState is null or when its
 * RequiresDescription flag is false. The companion rule below raises an error when a required
 * description is blank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class AddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver>
    {
        public AddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null state is treated the same as a state without the tag, so a leftover
            // description is still flagged.
            if (target.AddressState == null || !target.AddressState.RequiresDescription)
            {
                // Only null passes here, so an empty or whitespace string still draws the warning.
                if (target.AddressStateDescription != null)
                {
                    // The result is a Warning, not an Error. The message uses the code description
                    // and property names rather than human-readable wording.
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.AddressStateDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AddressStateDescription)} must be null if {nameof(target.AddressState)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
