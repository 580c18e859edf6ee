/*
 * Raises an Error when a passenger has an incident responder description but no responder type is
 * chosen, or the chosen type lacks the RequiresDescription flag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class IncidentResponderDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
    {
        public IncidentResponderDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // The condition is true both when IncidentResponder is null and when it is set but
            // unflagged. In either case any non-null description is flagged, including an empty
            // string.
            if (target.IncidentResponder == null || !target.IncidentResponder.RequiresDescription)
            {
                if (target.IncidentResponderDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error).
                           ForRule(this).
                           AddTarget(target, "IncidentResponderDescription").
                           Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IncidentResponderDescription)} must be null if {nameof(target.IncidentResponder)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
