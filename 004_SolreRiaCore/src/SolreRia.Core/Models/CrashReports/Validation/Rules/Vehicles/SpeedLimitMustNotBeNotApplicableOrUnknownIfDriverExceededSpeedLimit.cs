/*
 * Flags a vehicle whose driver is recorded as exceeding the speed limit while the speed limit is
 * marked not applicable or unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SpeedLimitMustNotBeNotApplicableOrUnknownIfDriverExceededSpeedLimit : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitMustNotBeNotApplicableOrUnknownIfDriverExceededSpeedLimit(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any entered speed limit ends the check, because the conflict only exists when the
            // limit is left blank.
            if (target.SpeedLimit.HasValue)
                return;

            // A missing driver or speeding relation leaves nothing to compare, so the rule stops
            // rather than dereferencing null.
            if (target.Driver == null || target.Driver.SpeedingRelation == null)
                return;

            // at this point the speed limit has no value, and the driver's speeding relation does have a value

            if (target.Driver.SpeedingRelation.IsExceedingSpeedLimit)
            {
                if (target.IsSpeedLimitNotApplicable || target.IsSpeedLimitUnknown)
                {
                    // Info status is used, and the record targets both flags plus the driver's
                    // SpeedingRelation. Example: no limit, Unknown set to true and a relation of
                    // exceeding the limit gives a record. The same case with Unknown and
                    // NotApplicable both false gives none.
                    report.AddRecord(ValidationStatus.Info)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.IsSpeedLimitNotApplicable))
                        .AddTarget(target, nameof(target.IsSpeedLimitUnknown))
                        .AddTarget(target.Driver, nameof(target.Driver.SpeedingRelation))
                        .Append("The speed limit for " + MetadataProvider.GetHumanReadableDescription(target) + " can't be \"Not Applicable\" or \"Unknown\" if Speeding Relation is \"Exceeded Speed Limit.\"");
                }
            }
        }
    }
}
