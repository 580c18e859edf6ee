/*
 * Adds an Information record when a witness's AddressStateDescription holds a value that the
 * chosen AddressState does not call for. It mirrors
 * AddressStateDescriptionMustNotBeEmptyIfRequired, which covers states whose RequiresDescription
 * is true.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Witness>
    {
        public AddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null AddressState is treated like a state that needs no description, so any
            // description is then flagged.
            if (target.AddressState is null || !target.AddressState.RequiresDescription)
            {
                // Any non-null value counts here, even blank text that the required rule would
                // treat as empty.
                if (target.AddressStateDescription != null)
                {
                    report.AddRecord(ValidationStatus.Information)
                          .ForRule(this)
                          .AddTarget(target, nameof(target.AddressStateDescription))
                          .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AddressStateDescription)} must be null if {nameof(target.AddressState)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
