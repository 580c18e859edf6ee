/*
 * Validation rule for condition info. When the selected drug test type has RequiresDescription,
 * DrugTestTypeDescription must hold non-whitespace text; otherwise an Error record targets that
 * property.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<ConditionInfo> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing type is reported by DrugTestTypeMustNotBeEmpty, so this rule only acts on
            // a type that is present.
            if (target.DrugTestType == null) return;

            if (!target.DrugTestType.RequiresDescription) return;

            // Null, "" and whitespace-only descriptions all fail.
            if (String.IsNullOrWhiteSpace(target.DrugTestTypeDescription))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(ConditionInfo.DrugTestTypeDescription))
                    .Append($"You must describe the type of the drug test given to {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
