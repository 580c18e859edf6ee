/*
 * Validation rule for condition info. When DrugTestStatus is No, DrugTestType must be Not
 * Applicable; any other type is recorded as Fatal against DrugTestType.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestTypeMustBeNotApplicableIfDrugTestStatusIsNo : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestTypeMustBeNotApplicableIfDrugTestStatusIsNo(IMetadataProvider<ConditionInfo> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // With either value missing there is no pair to compare, so the rule passes and leaves
            // the empty checks to other rules.
            if (target.DrugTestStatus == null || target.DrugTestType == null) return;

            // For example, status No with type Not Applicable passes, while status No with any
            // other type fails; statuses other than No are not checked.
            if (target.DrugTestStatus.IsNo && !target.DrugTestType.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.Fatal)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugTestType))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DrugTestType)} must be Not Applicable if {nameof(target.DrugTestStatus)} is No.");
            }
        }
    }
}
