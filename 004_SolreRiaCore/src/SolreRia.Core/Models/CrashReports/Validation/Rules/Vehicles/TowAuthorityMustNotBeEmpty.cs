/*
 * Adds an error record aimed at TowAuthority whenever a vehicle has no tow authority selected,
 * whatever its tow status. The message names the vehicle through its human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowAuthorityMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public TowAuthorityMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Untowed vehicles also need a value here, which the Not Applicable rule then
            // constrains further.
            if (target.TowAuthority == null)
            {
                report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.TowAuthority))
                .Append("You must select the entity that authorized the towing of " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
