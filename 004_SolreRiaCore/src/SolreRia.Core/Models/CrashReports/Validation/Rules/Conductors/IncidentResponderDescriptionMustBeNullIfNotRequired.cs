/*
 * Reports a Fatal record when a Conductor carries an IncidentResponderDescription while its
 * IncidentResponder is null or lacks RequiresDescription. It pairs with the rule that demands a
 * description when the responder code requires one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class IncidentResponderDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Conductor>
    {
        public IncidentResponderDescriptionMustBeNullIfNotRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any non-null value fails here, including "" and whitespace. For example, a null
            // responder with description "" gives a Fatal record whose message uses the
            // code-oriented description of the target.
            if (target.IncidentResponder == null || !target.IncidentResponder.RequiresDescription)
            {
                if (target.IncidentResponderDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Fatal)
                        .ForRule(this)
                        .AddTarget(target, nameof(Conductor.IncidentResponderDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Conductor.IncidentResponderDescription)} must be null if {nameof(Conductor.IncidentResponder)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
