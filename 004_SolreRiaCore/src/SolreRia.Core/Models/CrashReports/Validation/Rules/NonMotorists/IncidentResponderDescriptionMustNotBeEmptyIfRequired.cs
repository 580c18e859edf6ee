/*
 * Warns when the non-motorist's incident responder has RequiresDescription set yet the responder
 * description is null, empty or whitespace. A null responder, or one that does not require text,
 * ends the check early.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class IncidentResponderDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public IncidentResponderDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IncidentResponder == null)
            {
                return;
            }

            if (!target.IncidentResponder.RequiresDescription)
            {
                return;
            }

            // Blank means null, empty or whitespace. A requiring responder with "  " gets one
            // Warning record tied to IncidentResponderDescription, and the message names the
            // person through GetHumanReadableDescription.
            if (string.IsNullOrWhiteSpace(target.IncidentResponderDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IncidentResponderDescription))
                    .Append($"You must describe what type of incident responder {MetadataProvider.GetHumanReadableDescription(target)} was.");
            }
        }
    }
}
