/*
 * Warns about each selected drug test result that does not suit the crash's severity. The severity
 * comes from the report root rather than from the condition record. A fatal crash accepts only
 * results flagged IsValidForFatalCrash, and a non-fatal crash accepts only those flagged
 * IsValidForNonFatalCrash.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DrugTestResultsMustBeValidForCrashSeverity : ValidationRuleBase<ConditionInfo>
    {
        public DrugTestResultsMustBeValidForCrashSeverity(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // Without a severity on the root there is nothing to compare against, so every result
            // is skipped.
            if (target.Root.CrashSeverity == null)
            {
                return;
            }

            // The fatal flag is read once, so every result in the loop is judged against the same
            // severity.
            var crashSeverityIsFatal = target.Root.CrashSeverity.IsFatal;

            // Each unsuitable result adds its own Warning. Two bad values produce two records with
            // the same target, and each message quotes the value's category and name.
            foreach (var drugTestResult in target.DrugTestResults)
            {
                // For a fatal crash only IsValidForFatalCrash matters. The message tells the user
                // that the chosen value belongs to non-fatal crashes.
                if (crashSeverityIsFatal && !drugTestResult.IsValidForFatalCrash)
                {
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DrugTestResults))
                        .Append($"The value \"{drugTestResult.Category} - {drugTestResult.Name}\" you have selected for the drug test results for {MetadataProvider.GetHumanReadableDescription(target)} is only valid for non-fatal crashes.  Please remove it and select an equivalent value from the list of available drug test results.");
                }
                else if (!crashSeverityIsFatal && !drugTestResult.IsValidForNonFatalCrash)
                {
                    // This branch is reached only for non-fatal crashes, where
                    // IsValidForNonFatalCrash decides. A result flagged valid for both kinds of
                    // crash never reaches either report call.
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DrugTestResults))
                        .Append($"The value \"{drugTestResult.Category} - {drugTestResult.Name}\" you have selected for the drug test results for {MetadataProvider.GetHumanReadableDescription(target)} is only valid for fatal crashes.  Please remove it and select an equivalent value from the list of available drug test results.");
                }
            }
        }
    }
}
