/*
 * Validation rule for citations. When the chosen violation code carries a category, the citation's
 * own ViolationCategory must have the same code. A mismatch is recorded as Fatal rather than
 * Error, and the message names the expected category code.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class ViolationCategoryMustMatchViolationCodeIfSpecified : ValidationRuleBase<Citation>
    {
        public ViolationCategoryMustMatchViolationCodeIfSpecified(IMetadataProvider<Citation> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Citation target, ValidationReport report, IDictionary<string, object> context)
        {
            string correctCategoryCode = target.ViolationCode?.ViolationCategory;

            // With no violation code, or a code without a category, there is nothing to compare
            // against, so the rule passes.
            if (correctCategoryCode == null) return;

            // A null ViolationCategory gives a null code, which differs from the non-null expected
            // code, so a missing category also fails. For example, an expected "A" with a selected
            // "B" or with none produces the record.
            if (target.ViolationCategory?.Code != correctCategoryCode)
            {
                report.AddRecord(ValidationStatus.Fatal)
                    .ForRule(this)
                    .AddTarget(target, nameof(Citation.ViolationCategory))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Citation.ViolationCategory)} must match {nameof(Citation.ViolationCode)}.{nameof(ViolationCode.ViolationCategory)} ({correctCategoryCode}).");
            }
        }
    }
}
