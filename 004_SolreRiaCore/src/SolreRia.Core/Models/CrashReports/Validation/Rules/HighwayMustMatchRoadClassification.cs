/*
 * Raises an Error, targeting both fields, when the selected highway's type disagrees with the road
 * classification. Nothing is checked unless both values are set.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class HighwayMustMatchRoadClassification : ValidationRuleBase<CrashReport>
    {
        public HighwayMustMatchRoadClassification(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            var roadClassification = target.RoadClassification;
            var highway = target.Highway;

            if (roadClassification == null || highway == null)
            {
                return;
            }

            // && binds tighter than ||, giving four mismatch cases: an interstate, US-highway or
            // state classification needs a highway of the same kind, and a classification that is
            // not a highway needs a not-applicable highway. E.g. an interstate classification with
            // a state highway fails; a state classification with a state highway passes.
            if (roadClassification.IsInterstate && !highway.IsInterstate ||
                roadClassification.IsUSHighway && !highway.IsUSHighway ||
                roadClassification.IsState && !highway.IsState ||
                !roadClassification.IsHighway && !highway.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Highway))
                    .AddTarget(target, nameof(target.RoadClassification))
                    .Append("Highway must have the same type as RoadClassification.");
            }
        }
    }
}
