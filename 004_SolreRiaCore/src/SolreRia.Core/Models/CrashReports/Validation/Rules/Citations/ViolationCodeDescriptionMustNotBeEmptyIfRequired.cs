/*
 * Validation rule for citations. When the chosen violation code has RequiresDescription,
 * ViolationCodeDescription must hold non-whitespace text; otherwise an Error record targets that
 * property. It is the counterpart of ViolationCodeDescriptionMustBeNullIfNotRequired.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class ViolationCodeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Citation>
    {
        public ViolationCodeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Citation> metadataProvider) : 
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(Citation target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no code chosen, or with a code that does not require a description, this rule
            // has nothing to check; the null-if-not-required rule covers those cases.
            if (target.ViolationCode == null) return;

            if (!target.ViolationCode.RequiresDescription) return;

            // A description of "  " is treated like a missing one.
            if (String.IsNullOrWhiteSpace(target.ViolationCodeDescription))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Citation.ViolationCodeDescription))
                    .Append($"You must enter the violation code for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
