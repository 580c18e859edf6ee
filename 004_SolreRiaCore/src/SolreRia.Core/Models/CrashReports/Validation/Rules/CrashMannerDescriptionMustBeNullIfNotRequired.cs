/*
 * Flags a Severe error when a crash report has a manner description that its crash manner does not
 * call for. It is the counterpart of the rule that requires a description when the manner's
 * RequiresDescription flag is set. Between the two rules, RequiresDescription decides whether a
 * description must be present or must be absent.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport>
    {
        public CrashMannerDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // The only exit before the check is a manner that requires a description. A null
            // manner falls through, so a report with no manner must also have a null description.
            if (target.CrashManner != null && target.CrashManner.RequiresDescription)
            {
                return;
            }

            // Only null passes. An empty or whitespace-only string is still non-null and is
            // reported.
            if (target.CrashMannerDescription != null)
            {
                report.AddRecord(ValidationStatus.Severe)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashMannerDescription))
                    .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.CrashMannerDescription)} must be null if {nameof(target.CrashManner)} does not have the {nameof(ReferenceData.CrashManner.RequiresDescription)} tag.");
            }
        }
    }
}
