/*
 * Rejects a drug test results description when none of the selected results requires one.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using System.Linq;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DrugTestResultsDescriptionMustBeNullIfNotRequired : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestResultsDescriptionMustBeNullIfNotRequired(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any returns false on an empty list, so with no results selected any non-null
            // description, even an empty one, is rejected. A single result requiring a description
            // among several is enough to allow it.
            if (!target.DrugTestResults.Any(x => x.RequiresDescription) && target.DrugTestResultsDescription != null)
            {
                report
                    .AddRecord(ValidationStatus.Rejection)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugTestResultsDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DrugTestResultsDescription)} must be null if {nameof(target.DrugTestResults)} does not have the RequiresDescription tag.");
            }
        }
    }
}
