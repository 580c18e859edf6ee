/*
 * Warns when the chosen incident responder type has the RequiresDescription flag and the
 * passenger's responder description is null, empty or only whitespace.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class IncidentResponderDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Passenger>
    {
        public IncidentResponderDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no responder type chosen there is nothing to describe. Returning here also
            // keeps the next check from reading a null reference.
            if (target.IncidentResponder == null)
            {
                return;
            }

            if (!target.IncidentResponder.RequiresDescription)
            {
                return;
            }

            // This raises only a Warning, while the matching must-be-null rule raises an Error.
            if (string.IsNullOrWhiteSpace(target.IncidentResponderDescription))
            {
                report.AddRecord(ValidationStatus.Warning).
                       ForRule(this).
                       AddTarget(target, "IncidentResponderDescription").
                       Append($"You must describe what type of incident responder {MetadataProvider.GetHumanReadableDescription(target)} was.");
            }
        }
    }
}
