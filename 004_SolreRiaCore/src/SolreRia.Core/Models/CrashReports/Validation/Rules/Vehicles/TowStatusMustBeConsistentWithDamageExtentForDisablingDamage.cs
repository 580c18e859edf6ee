/*
 * Cross-checks a vehicle's damage extent against its tow status in both directions and warns when
 * one says disabling damage and the other does not. Both values must be present; if either is
 * null, nothing is checked. Each warning targets both DamageExtent and TowStatus, so the mismatch
 * shows on both fields.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowStatusMustBeConsistentWithDamageExtentForDisablingDamage : ValidationRuleBase<Vehicle>
    {
        public TowStatusMustBeConsistentWithDamageExtentForDisablingDamage(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DamageExtent == null)
            {
                return;
            }
            if (target.TowStatus == null)
            {
                return;
            }
            // The first case is a tow due to disabling damage without disabling damage. The else
            // branch covers the reverse, so at most one warning is added for each vehicle.
            if (target.DamageExtent.IsDisablingDamage == false && target.TowStatus.IsDueToDisablingDamage == true)
            {
                report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.DamageExtent))
                .AddTarget(target, nameof(target.TowStatus))
                .Append(MetadataProvider.GetHumanReadableDescription(target) + " cannot be towed due to disabling damage if the damage extent is not disabling.");
            }
            else
            {
                // Matching flags, whether both true or both false, fall through without a record.
                if (target.DamageExtent.IsDisablingDamage == true && target.TowStatus.IsDueToDisablingDamage == false)
                {
                    report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DamageExtent))
                    .AddTarget(target, nameof(target.TowStatus))
                    .Append(MetadataProvider.GetHumanReadableDescription(target) + " must be towed due to disabling damage if the damage extent is disabling.");
                }
            }
        }
    }
}
