/*
 * Reports an error when a test type description is present although the selected test type does
 * not require one, including when no type is selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;

public class AlcoholTestTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<ConditionInfo>
{
    public AlcoholTestTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<ConditionInfo> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null type is treated like a type without RequiresDescription, so any description
        // beside an empty type is an error.
        if (target.AlcoholTestType is null || !target.AlcoholTestType.RequiresDescription)
        {
            // An empty string is not null and so is also reported.
            if (target.AlcoholTestTypeDescription is not null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(ConditionInfo.AlcoholTestTypeDescription))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(ConditionInfo.AlcoholTestTypeDescription)} must be" +
                              $" null if {nameof(ConditionInfo.AlcoholTestType)} does not have the RequiresDescription tag.");
            }
        }
    }
}
