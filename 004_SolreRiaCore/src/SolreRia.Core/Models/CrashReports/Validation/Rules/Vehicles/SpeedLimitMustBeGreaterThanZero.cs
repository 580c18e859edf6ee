/*
 * Checks a vehicle's entered speed limit for zero or negative values. Zero is treated as an
 * informational hint, and a negative number as an error.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SpeedLimitMustBeGreaterThanZero : ValidationRuleBase<Vehicle>
    {
        public SpeedLimitMustBeGreaterThanZero(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        /// <summary>
        /// A null speed limit is skipped. Whether a value must be present is checked by
        /// SpeedLimitMustNotBeEmptyIfApplicable.
        /// </summary>
        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // check that the target has a value
            if(target.SpeedLimit == null)
                return;

            // the target does have a value,
            // the speed limit can't be 0 or negative
            if (target.SpeedLimit.Value == 0)
            {
                // Zero gets Info status with two message lines, the second steering the user to
                // Not Applicable. Example: a SpeedLimit of 0 gives Info, while 25 gives no record.
                report.AddRecord(ValidationStatus.Info)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SpeedLimit))
                    .AppendLine("The speed limit for " + MetadataProvider.GetHumanReadableDescription(target) + " must be greater than zero.")
                    .AppendLine("If there was no posted speed limit, select \"Not Applicable\" instead of entering 0.");
            }
            else if (target.SpeedLimit.Value < 0)
            {
                // Negative values get Error status and use the code description instead of the
                // human-readable one. Example: -5 gives an error.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SpeedLimit))
                    .AppendLine(MetadataProvider.GetCodeDescription(target) + ".SpeedLimit must be greater than zero.");
            }
        }
    }
}
