/*
 * Warns when the selected alcohol test type requires a description but none, or only whitespace,
 * was entered.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // Guards run in order: no type, or a type without RequiresDescription, ends the check with
        // nothing reported.
        if (target.AlcoholTestType is null)
        {
            return;
        }

        if (!target.AlcoholTestType.RequiresDescription)
        {
            return;
        }

        // Together with the null-if-not-required rule, this ties the description's presence to the
        // type's RequiresDescription tag.
        if (string.IsNullOrWhiteSpace(target.AlcoholTestTypeDescription))
        {
            report.AddRecord(ValidationStatus.Warning)
                  .ForRule(this)
                  .AddTarget(target, nameof(ConditionInfo.AlcoholTestTypeDescription))
                  .Append($"You must describe the type of alcohol test given to {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
