/*
 * Validation rule for citations that adds an Error record targeting ViolationCategory when no
 * category is selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class ViolationCategoryMustNotBeEmpty : ValidationRuleBase<Citation>
    {
        public ViolationCategoryMustNotBeEmpty(IMetadataProvider<Citation> metadataProvider) : 
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(Citation target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails; whether the selected category agrees with the violation code is
            // checked by ViolationCategoryMustMatchViolationCodeIfSpecified.
            if (target.ViolationCategory == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Citation.ViolationCategory))
                    .Append($"You must select the category of the violation for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
