/*
 * Reports an error when a vehicle's speed limit is marked both unknown and not applicable, because
 * only one of the two may be set.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SpeedLimitMustNotBeNotApplicableAndUnknown : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitMustNotBeNotApplicableAndUnknown(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Either flag on its own passes, and the speed limit value is not looked at.
            if (target.IsSpeedLimitUnknown && target.IsSpeedLimitNotApplicable)
            {
                // Both flags are added as targets, so the record points at each of them.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IsSpeedLimitUnknown))
                    .AddTarget(target, nameof(target.IsSpeedLimitNotApplicable))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsSpeedLimitUnknown)} and {nameof(target.IsSpeedLimitNotApplicable)} must not both be true.");
            }
        }
    }
}
