/*
 * Reports an Error when no make has been selected for a vehicle.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MakeMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public MakeMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails; any selected make passes here.
            if (target.Make == null)
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Make))
                    .Append($"You must select the make of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
