/*
 * Raises an error when an engineer's incident responder choice is flagged RequiresDescription but
 * the description is null, empty or whitespace. A responder that is not set and a choice without
 * the tag both return early and leave the description unjudged.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class IncidentResponderDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Engineer>
    {
        public IncidentResponderDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
        {
            // This guard must come before the flag read below, which would otherwise dereference
            // null.
            if (target.IncidentResponder == null)
            {
                return;
            }

            if (!target.IncidentResponder.RequiresDescription)
            {
                return;
            }

            // For example, a tagged responder with a description of "" or "   " produces one Error
            // record targeting IncidentResponderDescription.
            if (string.IsNullOrWhiteSpace(target.IncidentResponderDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IncidentResponderDescription))
                    .Append($"You must describe what type of incident responder {MetadataProvider.GetHumanReadableDescription(target)} was.");
            }
        }
    }
}
