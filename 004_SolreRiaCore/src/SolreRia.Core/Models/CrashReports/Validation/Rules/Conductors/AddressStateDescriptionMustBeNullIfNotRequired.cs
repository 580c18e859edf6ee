/*
 * Reports a Fatal record when a Conductor carries an AddressStateDescription although its
 * AddressState is missing or lacks RequiresDescription. It is the counterpart of the rule that
 * demands the description when the state requires one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressStateDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Conductor>
    {
        public AddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as absent here, so an empty or whitespace description still fails.
            // For example, AddressState null with description "" gives a Fatal record whose
            // message uses the code-oriented description.
            if (target.AddressState == null || !target.AddressState.RequiresDescription)
            {
                if (target.AddressStateDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Fatal)
                        .ForRule(this)
                        .AddTarget(target, nameof(Conductor.AddressStateDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Conductor.AddressStateDescription)} must be null if {nameof(Conductor.AddressState)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
