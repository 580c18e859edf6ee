/*
 * Reports an Error when no license plate type has been selected for a vehicle.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LicensePlateTypeMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public LicensePlateTypeMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // This is the only check for a null plate type. The other plate-type rules return
            // early on null, so this rule alone reports a missing value.
            if (target.LicensePlateType == null)
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.LicensePlateType))
                    .Append($"You must select the type of license plate for {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
