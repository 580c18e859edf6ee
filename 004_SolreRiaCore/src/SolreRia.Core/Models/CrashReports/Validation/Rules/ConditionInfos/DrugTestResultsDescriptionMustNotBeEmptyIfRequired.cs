/*
 * Reports an Error when at least one selected drug test result requires a description and the
 * description is blank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using System.Linq;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DrugTestResultsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestResultsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no selected result requiring a description, including an empty list, nothing is
            // checked.
            if (!target.DrugTestResults.Any(x => x.RequiresDescription))
            {
                return;
            }

            // Whitespace-only text counts as blank here, although
            // DrugTestResultsDescriptionMustBeNullIfNotRequired treats it as a value.
            if (string.IsNullOrWhiteSpace(target.DrugTestResultsDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugTestResultsDescription))
                    .Append("You must describe the results of the drug test given to " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
