using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Warns when the speed limit is blank and neither Unknown nor Not Applicable is selected.
    /// </summary>
    public class SpeedLimitMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // check if the speed limit is unknown or not applicable
            // if it is, we don't need a value for speed limit
            if (target.IsSpeedLimitUnknown || target.IsSpeedLimitNotApplicable)
                return;

            // check that the target has a value
            if (target.SpeedLimit == null)
            {
                // Only null triggers this. A value of 0 counts as entered and is left to
                // SpeedLimitMustBeGreaterThanZero.
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SpeedLimit))
                    .Append("You must enter the speed limit for the road on which " + MetadataProvider.GetHumanReadableDescription(target) + " was traveling, select Unknown if the speed limit was not known, or select Not Applicable if there was no posted speed limit.");
            }
        }
    }
}
