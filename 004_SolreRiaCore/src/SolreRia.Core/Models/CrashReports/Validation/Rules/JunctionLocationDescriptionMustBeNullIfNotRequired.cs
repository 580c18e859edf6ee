/*
 * Reports a BusinessRuleViolation when a junction location description is present although the
 * selected junction location does not require one, or no location is selected. The message is
 * prefixed with MetadataProvider.GetCodeDescription(target).
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport>
    {
        public JunctionLocationDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null JunctionLocation is grouped with "no description required", so a description
            // without any location is also flagged.
            if (target.JunctionLocation == null || (!target.JunctionLocation.RequiresDescription))
            {
                // The test is against null, not blank text, so an empty string still violates the
                // rule.
                if (target.JunctionLocationDescription != null)
                {
                    report.AddRecord(ValidationStatus.BusinessRuleViolation)
                        .ForRule(this)
                        .AddTarget(target, nameof(CrashReport.JunctionLocationDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(CrashReport.JunctionLocationDescription)} must be null if {nameof(CrashReport.JunctionLocation)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
