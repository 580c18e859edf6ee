/*
 * Adds an error record aimed at TowStatus whenever a vehicle has no tow status. Several tow rules
 * here treat a null status as a reason to skip their own checks.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowStatusMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public TowStatusMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The message asks for both the towed flag and the reason, because one tow status
            // value carries both the Yes and disabling-damage tags.
            if (target.TowStatus == null)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.TowStatus))
                    .Append("You must indicate whether " + MetadataProvider.GetHumanReadableDescription(target) + " was towed, and if so, the reason for which it was towed.");
            }
        }
    }
}
