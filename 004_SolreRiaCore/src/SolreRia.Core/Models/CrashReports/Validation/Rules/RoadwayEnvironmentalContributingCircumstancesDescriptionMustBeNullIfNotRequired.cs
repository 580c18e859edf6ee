/*
 * Raises a Critical record when a roadway environmental circumstances description is present
 * although none of the selected circumstances calls for one.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayEnvironmentalContributingCircumstancesDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport> {
        public RoadwayEnvironmentalContributingCircumstancesDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Any() on an empty list is false, so a non-null description still fails when no
            // circumstances are selected. An empty string is not null and also fails. The
            // companion required rule, by contrast, uses a whitespace test. The message is
            // prefixed with the report's code description from MetadataProvider.
            if (!target.RoadwayEnvironmentalContributingCircumstances.Any(x => x.RequiresDescription) && target.RoadwayEnvironmentalContributingCircumstancesDescription != null) {
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(CrashReport.RoadwayEnvironmentalContributingCircumstancesDescription)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(CrashReport.RoadwayEnvironmentalContributingCircumstancesDescription)} must be null if {nameof(CrashReport.RoadwayEnvironmentalContributingCircumstances)} does not have the RequiresDescription tag.");
            }
        }
    }
}
