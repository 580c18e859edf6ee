/*
 * Rejects a tow authority description that is not called for. If the vehicle has no tow authority,
 * or the chosen authority has RequiresDescription false, any non-null description adds a
 * fatal-error record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowAuthorityDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public TowAuthorityDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.TowAuthorityDescription == null)
            {
                return;
            }
            // Only null counts as absent, so an empty or blank description string still triggers
            // this error.
            if (target.TowAuthority == null || target.TowAuthority.RequiresDescription == false)
            {
                report
                .AddRecord(ValidationStatus.FatalError)
                .ForRule(this)
                .AddTarget(target, nameof(target.TowAuthorityDescription))
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TowAuthorityDescription)} must be null if {nameof(target.TowAuthority)} does not have the {nameof(target.TowAuthority.RequiresDescription)} tag.");
            }
        }
    }
}
