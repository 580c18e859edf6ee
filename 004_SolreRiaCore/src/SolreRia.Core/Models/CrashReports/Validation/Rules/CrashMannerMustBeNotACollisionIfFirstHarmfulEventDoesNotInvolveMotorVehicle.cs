/*
 * Raises a Critical record when the first harmful event does not involve a motor vehicle in
 * transport but the manner claims a collision between two motor vehicles. It is the mirror of the
 * rule that rejects a non-collision manner when the event does involve such a vehicle. Together
 * the two rules require the event's and the manner's motor-vehicle flags to agree.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerMustBeNotACollisionIfFirstHarmfulEventDoesNotInvolveMotorVehicle : ValidationRuleBase<CrashReport>
    {
        public CrashMannerMustBeNotACollisionIfFirstHarmfulEventDoesNotInvolveMotorVehicle(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both fields must be filled before their flags can be compared. If either is null the
            // check is skipped, and the must-not-be-empty rules report the gap instead.
            if (target.FirstHarmfulEvent == null)
            {
                return;
            }

            if (target.CrashManner == null)
            {
                return;
            }

            // This fires only for the combination event false and manner true. The opposite
            // mismatch is left to the mirror rule.
            if (!target.FirstHarmfulEvent.IsMotorVehicleInTransport && target.CrashManner.IsCollisionBetweenTwoMotorVehicles)
            {
                report.AddRecord(ValidationStatus.Critical)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashManner))
                    .Append($"Manner of Crash must be \"Not a collision between two motor vehicles in transport\" if the First Harmful Event does not involve a collision with a motor vehicle in transport.");
            }
        }
    }
}
