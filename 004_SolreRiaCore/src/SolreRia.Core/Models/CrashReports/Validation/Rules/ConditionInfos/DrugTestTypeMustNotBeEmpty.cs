/*
 * Validation rule for condition info that adds an Error record targeting DrugTestType when no drug
 * test type is selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestTypeMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestTypeMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider) : 
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails; whether the type agrees with the test status is checked by the
            // DrugTestType status rules.
            if (target.DrugTestType == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(ConditionInfo.DrugTestType))
                    .Append($"You must indicate the type of drug test given to {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
