/*
 * Validation rule for condition info. When DrugTestStatus is No, IsDrugKitNumberUnknown must be
 * false; a true flag is recorded as Fatal against that property.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class IsDrugKitNumberUnknownMustBeFalseIfNotTested : ValidationRuleBase<ConditionInfo>
    {
        public IsDrugKitNumberUnknownMustBeFalseIfNotTested(IMetadataProvider<ConditionInfo> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null status, or any status other than No, leaves the flag unconstrained.
            if (target.DrugTestStatus == null || !target.DrugTestStatus.IsNo) return;

            // For example, status No with the flag true produces the record, while status No with
            // the flag false passes.
            if (target.IsDrugKitNumberUnknown)
            {
                report.AddRecord(ValidationStatus.Fatal)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IsDrugKitNumberUnknown))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsDrugKitNumberUnknown)} must be false when {nameof(target.DrugTestStatus)} has the No tag.");
            }
        }
    }
}
