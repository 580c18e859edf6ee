/*
 * Raises an Error when the first harmful event description is filled in although the selected
 * event does not require one; a missing event counts as not requiring it. It is the inverse of the
 * rule that warns about a blank description when one is required.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEvent == null || !target.FirstHarmfulEvent.RequiresDescription)
            {
                // Checked against null, not whitespace, so even an empty string fails.
                if (target.FirstHarmfulEventDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.FirstHarmfulEventDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.FirstHarmfulEventDescription)} must be null if {nameof(target.FirstHarmfulEvent)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
