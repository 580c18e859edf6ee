/*
 * Reports an error when a speed limit value is present even though the vehicle marks the speed
 * limit unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SpeedLimitMustBeNullWhenUnknown : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitMustBeNullWhenUnknown(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // When the flag is false nothing is checked. Example: the flag set to true with a
            // SpeedLimit of 45 gives an error, while the flag set to true with a null limit
            // passes.
            if (target.IsSpeedLimitUnknown)
            {
                if (target.SpeedLimit != null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.SpeedLimit))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.SpeedLimit)} must be null when {nameof(target.IsSpeedLimitUnknown)} is true.");
                }
            }
        }
    }
}
