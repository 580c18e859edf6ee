/*
 * Validation rule for citations that adds an Error record targeting ViolationCode when no
 * violation code is selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class ViolationCodeMustNotBeEmpty : ValidationRuleBase<Citation>
    {
        public ViolationCodeMustNotBeEmpty(IMetadataProvider<Citation> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(Citation target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails here; the description rules build on the code once one is present.
            if (target.ViolationCode == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Citation.ViolationCode))
                    .Append($"You must select the violation code for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
