/*
 * Warns when the road name is blank, asking the user to name or otherwise describe the crash
 * location.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RoadNameMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        public RoadNameMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider) {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // IsNullOrWhiteSpace treats null, empty and spaces-only text alike, so "   " fails
            // just as null does. Length is checked separately by
            // RoadNameMustBeWithinMaximumLength.
            if (String.IsNullOrWhiteSpace(target.RoadName)) {
                report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, "RoadName").Append("You must enter the name of the road at or near the location of the crash, or otherwise describe the location.");
            }
        }
    }
}
