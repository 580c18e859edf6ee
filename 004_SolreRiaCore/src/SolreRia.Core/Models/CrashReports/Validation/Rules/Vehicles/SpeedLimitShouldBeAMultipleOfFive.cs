/*
 * Adds a Debug-level note when a vehicle's entered speed limit is not divisible by 5. A null limit
 * is skipped.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SpeedLimitShouldBeAMultipleOfFive : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitShouldBeAMultipleOfFive(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.SpeedLimit.HasValue)
            {
                // Example: 35 % 5 is 0 and passes, while 37 % 5 is 2 and is noted. In C# the
                // remainder keeps the sign of the dividend, so -10 passes and -7 gives -2 and is
                // noted.
                if (target.SpeedLimit.Value % 5 != 0)
                {
                    report.AddRecord(ValidationStatus.Debug)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.SpeedLimit))
                        .Append("The speed limit for " + MetadataProvider.GetHumanReadableDescription(target) + " should be divisible by 5 with no remainder.");
                }
            }
        }
    }
}
