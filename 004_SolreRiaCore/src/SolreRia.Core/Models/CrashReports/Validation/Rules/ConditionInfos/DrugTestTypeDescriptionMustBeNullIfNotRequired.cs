/*
 * Rejects a drug test type description when the selected drug test type does not call for one.
 * ValidateCore adds at most one Rejection record, and its message is built from the record's code
 * description and the property name.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DrugTestTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null type is treated like a type without RequiresDescription, so a description
            // paired with no type is also rejected.
            if (target.DrugTestType == null || !target.DrugTestType.RequiresDescription)
            {
                // Only null passes. An empty or whitespace-only string still counts as a
                // description and is rejected.
                if (target.DrugTestTypeDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Rejection)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DrugTestTypeDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DrugTestTypeDescription)} must be null if {nameof(target.DrugTestType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
