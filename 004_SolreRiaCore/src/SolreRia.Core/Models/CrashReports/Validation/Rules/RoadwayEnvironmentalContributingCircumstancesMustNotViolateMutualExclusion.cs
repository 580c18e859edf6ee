/*
 * Applies the shared mutual-exclusion check to the report's roadway environmental contributing
 * circumstances list. This class supplies only the field name and the list.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadwayEnvironmentalContributingCircumstancesMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<CrashReport, RoadwayEnvironmentalContributingCircumstance> {
        public RoadwayEnvironmentalContributingCircumstancesMustNotViolateMutualExclusion(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        /// <summary>
        /// nameof keeps this name in step with the CrashReport property.
        /// </summary>
        protected override string FieldName {
            get {
                return nameof(CrashReport.RoadwayEnvironmentalContributingCircumstances);
            }
        }

        /// <summary>
        /// Returns the list held by the report, with no filtering applied.
        /// </summary>
        protected override IList<RoadwayEnvironmentalContributingCircumstance> GetList(CrashReport target) {
            return target.RoadwayEnvironmentalContributingCircumstances;
        }
    }
}
