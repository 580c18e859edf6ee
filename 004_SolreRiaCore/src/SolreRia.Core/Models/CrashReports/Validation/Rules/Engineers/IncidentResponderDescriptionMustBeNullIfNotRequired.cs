/*
 * Reports an engineer whose incident responder description is set although the chosen responder
 * does not carry RequiresDescription. The record is at Information level, targets
 * IncidentResponderDescription, and names the field in code form via GetCodeDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class IncidentResponderDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Engineer>
{
    public IncidentResponderDescriptionMustBeNullIfNotRequired(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null responder is handled like one that needs no description, so a stale description
        // is reported in either case. Any non-null value is flagged, even an empty string.
        if (target.IncidentResponder == null || !target.IncidentResponder.RequiresDescription)
        {
            if (target.IncidentResponderDescription is not null)
            {
                report.AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, nameof(Engineer.IncidentResponderDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Engineer.IncidentResponderDescription)} must be null if {nameof(Engineer.IncidentResponder)} does not have the RequiresDescription tag.");
            }
        }
    }
}
