/*
 * Validation rule for condition info. When AlcoholTestStatus is No, IsAlcoholKitNumberUnknown must
 * be false; a true flag is recorded as Fatal against that property.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class IsAlcoholKitNumberUnknownMustBeFalseIfNotTested : ValidationRuleBase<ConditionInfo>
    {
        public IsAlcoholKitNumberUnknownMustBeFalseIfNotTested(IMetadataProvider<ConditionInfo> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // With a null status, or any status other than No, the flag is not constrained and the
            // rule returns early.
            if (target.AlcoholTestStatus == null || !target.AlcoholTestStatus.IsNo) return;

            // For example, status No with the flag true fails, while status No with the flag false
            // passes.
            if (target.IsAlcoholKitNumberUnknown)
            {
                report.AddRecord(ValidationStatus.Fatal)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IsAlcoholKitNumberUnknown))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsAlcoholKitNumberUnknown)} must be false when {nameof(target.AlcoholTestStatus)} has the No tag.");
            }
        }
    }
}
