/*
 * Raises an Error when the location source requires an internal route ID, the road classification
 * has the road flag, and InternalRouteId is null.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class InternalRouteIdMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public InternalRouteIdMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // ?? false turns a null LocationSource or RoadClassification into "not required", so
            // the rule stays silent until both are set.
            if (target.LocationSource?.RequiresInternalRouteId ?? false)
            {
                // Only null fails: an empty or whitespace string passes here.
                if ((target.RoadClassification?.IsRoad ?? false) && target.InternalRouteId == null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.InternalRouteId))
                        .Append("InternalRouteId must not be null when LocationSource contains the \"RequiresInternalRouteId\" tag and RoadClassification contains the \"Road\" tag.");
                }
            }
        }
    }
}
