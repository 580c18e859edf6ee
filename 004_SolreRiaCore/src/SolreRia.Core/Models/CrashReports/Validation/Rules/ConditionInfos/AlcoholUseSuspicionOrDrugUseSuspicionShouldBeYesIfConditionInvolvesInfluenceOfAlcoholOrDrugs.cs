/*
 * Adds an informational note when any selected condition is tagged as under the influence but
 * neither alcohol use suspicion nor drug use suspicion has the Yes tag. The single record targets
 * both suspicion fields, so either one can be corrected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholUseSuspicionOrDrugUseSuspicionShouldBeYesIfConditionInvolvesInfluenceOfAlcoholOrDrugs : ValidationRuleBase<ConditionInfo>
{
    public AlcoholUseSuspicionOrDrugUseSuspicionShouldBeYesIfConditionInvolvesInfluenceOfAlcoholOrDrugs(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // With no conditions, or with either suspicion unset, the rule stays silent rather than
        // reading IsYes on a null value.
        if (target.Conditions.Count == 0 || target.AlcoholUseSuspicion is null || target.DrugUseSuspicion is null)
        {
            return;
        }

        // For example, an under-the-influence condition with alcohol suspicion No and drug
        // suspicion Yes passes, while No and No produces the note. Conditions without
        // IsUnderTheInfluence never trigger it.
        if (target.Conditions.Any(x => x.IsUnderTheInfluence) && !target.AlcoholUseSuspicion.IsYes && !target.DrugUseSuspicion.IsYes)
        {
            report.AddRecord(ValidationStatus.Info)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholUseSuspicion))
                  .AddTarget(target, nameof(ConditionInfo.DrugUseSuspicion))
                  .Append($"If {this.MetadataProvider.GetHumanReadableDescription(target)}'s Condition" +
                          $" includes \"Under the influence of medications/drugs/alcohol\", then either Alcohol Use Suspicion" +
                          $" or Drug Use Suspicion should be Yes.");
        }
    }
}
