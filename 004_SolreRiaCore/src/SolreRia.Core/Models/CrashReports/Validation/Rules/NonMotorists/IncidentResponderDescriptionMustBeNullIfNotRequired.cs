/*
 * Reports an Error when a non-motorist has an incident responder description although the
 * responder is unset or lacks RequiresDescription. It pairs with the rule that warns when a
 * required description is blank.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class IncidentResponderDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public IncidentResponderDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null responder is treated like one that needs no text. Only a null description
            // passes, so "" or whitespace still adds the Error.
            if (target.IncidentResponder == null ||
                 !target.IncidentResponder.RequiresDescription)
            {
                if (target.IncidentResponderDescription != null)
                {
                    report
                       .AddRecord(ValidationStatus.Error)
                       .ForRule(this)
                       .AddTarget(target, nameof(target.IncidentResponderDescription))
                       .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IncidentResponderDescription)} must be null if {nameof(target.IncidentResponder)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
