/*
 * Reports an Error when no lighting value has been selected for a vehicle.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LightingMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public LightingMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails. Any selected lighting value passes, whatever it is.
            if (target.Lighting == null)
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Lighting))
                    .Append($"You must select the lighting that {MetadataProvider.GetHumanReadableDescription(target)} displayed at the time of the crash.");
        }
    }
}
