/*
 * Raises a Critical record when a report with exactly one vehicle uses a manner that describes a
 * collision between two motor vehicles. The record points at both the manner and the vehicle list,
 * because either one can be changed to resolve it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerMustNotBeCollisionBetweenTwoMotorVehiclesIfOnlyOneVehicle : ValidationRuleBase<CrashReport>
    {
        public CrashMannerMustNotBeCollisionBetweenTwoMotorVehiclesIfOnlyOneVehicle(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a count of exactly one is checked. Zero vehicles and two or more vehicles both
            // skip the rule, so an empty vehicle list is not reported here.
            if (target.Vehicles.Count != 1)
            {
                return;
            }

            // A null manner is skipped so that the flag is never read through a null reference.
            if (target.CrashManner == null || !target.CrashManner.IsCollisionBetweenTwoMotorVehicles)
            {
                return;
            }

            report.AddRecord(ValidationStatus.Critical)
                .ForRule(this)
                .AddTarget(target, nameof(target.CrashManner))
                .AddTarget(target, nameof(target.Vehicles))
                .AppendLine("Crash manner cannot be a collision between two motor vehicles if the crash only involves one motor vehicle.")
                .Append("Either change the crash manner or add another vehicle.");
        }
    }
}
