/*
 * Flags a non-motorist's address state description as Disallowed when no state is chosen or the
 * chosen state lacks RequiresDescription. Description text is thus only kept next to a state code
 * that calls for it, with a code-level message from GetCodeDescription.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class AddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public AddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null state counts as not requiring a description. The inner check is for null
            // only, so an empty or whitespace description is still reported, giving at most one
            // record per target.
            if (target.AddressState == null || !target.AddressState.RequiresDescription)
                if (target.AddressStateDescription != null) 
                    report.AddRecord(ValidationStatus.Disallowed)
                        .ForRule(this)
                        .AddTarget(target, nameof(NonMotorist.AddressStateDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonMotorist.AddressStateDescription)} must be null if {nameof(NonMotorist.AddressState)} does not have the RequiresDescription tag.");
        }
    }
}
