/*
 * Warns when no road subtype has been selected for the crash location.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadSubtypeMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public RoadSubtypeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Checks only for null, so any selected subtype passes. No link to RoadClassification
            // is enforced here.
            if (target.RoadSubtype == null) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "RoadSubtype").Append("You must select the road subtype for the location of the crash.");
            }
        }
    }
}
