/*
 * Validation rule for condition info. When DrugTestStatus is Unknown, DrugTestType must also be
 * Unknown; otherwise a Fatal record targets DrugTestType.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestTypeMustBeUnknownIfDrugTestStatusIsUnknown : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestTypeMustBeUnknownIfDrugTestStatusIsUnknown(IMetadataProvider<ConditionInfo> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // If either the status or the type is missing, the pair cannot be compared and the
            // rule passes.
            if (target.DrugTestStatus == null || target.DrugTestType == null) return;

            // For example, status Unknown with type Unknown passes, while status Unknown with any
            // other type fails; other statuses are ignored here.
            if (target.DrugTestStatus.IsUnknown && !target.DrugTestType.IsUnknown)
            {
                report.AddRecord(ValidationStatus.Fatal)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugTestType))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DrugTestType)} must be Unknown if {nameof(target.DrugTestStatus)} is Unknown.");
            }
        }
    }
}
