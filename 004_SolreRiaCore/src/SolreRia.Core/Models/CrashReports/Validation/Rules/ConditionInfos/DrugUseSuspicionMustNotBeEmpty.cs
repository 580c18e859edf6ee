/*
 * Validation rule for condition info that adds an Error record targeting DrugUseSuspicion when it
 * is not set.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugUseSuspicionMustNotBeEmpty : ValidationRuleBase<ConditionInfo>
    {
        public DrugUseSuspicionMustNotBeEmpty(IMetadataProvider<ConditionInfo> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a null value fails; any selected suspicion value passes, whatever it is.
            if (target.DrugUseSuspicion == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(ConditionInfo.DrugUseSuspicion))
                    .Append($"You must specify whether or not {MetadataProvider.GetHumanReadableDescription(target)} was suspected of being under the influence of drugs.");
            }
        }

    }
}
