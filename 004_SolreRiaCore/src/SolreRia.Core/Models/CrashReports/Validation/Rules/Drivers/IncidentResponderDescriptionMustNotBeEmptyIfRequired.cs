/*
 * Warns when the selected incident responder requires a description and the driver's responder
 * description is null, empty or whitespace. Drivers with no responder, or with a responder lacking
 * the tag, return early without a record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class IncidentResponderDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver>
    {
        public IncidentResponderDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Must come first so RequiresDescription is not read from a null responder.
            if (target.IncidentResponder == null)
            {
                return;
            }

            if (!target.IncidentResponder.RequiresDescription)
            {
                return;
            }

            // For example, a description made only of spaces counts as empty and raises the
            // Warning.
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
