/*
 * Requires a junction location description when the selected junction location carries
 * RequiresDescription, adding one Error record if it is blank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public JunctionLocationDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no location or a location not needing text, this rule has nothing to demand.
            // The companion rule handles a description given where none is required.
            if (target.JunctionLocation == null)
            {
                return;
            }

            if (!target.JunctionLocation.RequiresDescription)
            {
                return;
            }

            // Whitespace-only text counts as missing, so typing spaces does not satisfy the
            // requirement.
            if (string.IsNullOrWhiteSpace(target.JunctionLocationDescription))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.JunctionLocationDescription))
                    .Append("You must describe the location of the crash relative to a junction.");
            }
        }
    }
}
