/*
 * Connects RoadwayEnvironmentalContributingCircumstancesDescription to the shared maximum-length
 * rule. The constructor names the property, and GetValue reads it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayEnvironmentalContributingCircumstancesDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport> {
        public RoadwayEnvironmentalContributingCircumstancesDescriptionMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.RoadwayEnvironmentalContributingCircumstancesDescription)) { }

        /// <summary>
        /// Returns the stored description, which may be null when no circumstance requires one.
        /// </summary>
        protected override string GetValue(CrashReport target) {
            return target.RoadwayEnvironmentalContributingCircumstancesDescription;
        }
    }
}
