/*
 * Reports an error when a vehicle's speed limit is above the local maximum of 100. A null speed
 * limit is skipped.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SpeedLimitMustBeLessThanOneHundred : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitMustBeLessThanOneHundred(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The limit is kept in a local because it is used both in the comparison and in the
            // message text.
            var maximum = 100;

            if (target.SpeedLimit.HasValue)
            {
                // Only values strictly greater than the maximum are reported. Example: 120 gives
                // an error, while 65 passes.
                if (target.SpeedLimit.Value > maximum)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.SpeedLimit))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.SpeedLimit)} must be less than {maximum}.");
                }

            }
        }
    }
}
