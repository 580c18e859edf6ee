/*
 * Reports an Error when the Conductor's IncidentResponder has RequiresDescription but
 * IncidentResponderDescription is null, empty or whitespace. With the must-be-null rule, this
 * makes the description's presence follow the responder's tag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class IncidentResponderDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Conductor>
    {
        public IncidentResponderDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both early returns leave untagged or missing responders to the other rule. For
            // example, a tagged responder with description "\t" fails here because
            // IsNullOrWhiteSpace treats it as empty.
            if (target.IncidentResponder == null)
            {
                return;
            }
            if (!target.IncidentResponder.RequiresDescription)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(target.IncidentResponderDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Conductor.IncidentResponderDescription))
                    .Append($"You must describe what type of incident responder {MetadataProvider.GetHumanReadableDescription(target)} was.");
            }
        }
    }
}
