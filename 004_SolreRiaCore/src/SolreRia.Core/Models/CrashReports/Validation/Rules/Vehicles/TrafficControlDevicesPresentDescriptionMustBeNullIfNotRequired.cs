/*
 * Rejects a description of present traffic control devices when none of the selected device types
 * has RequiresDescription. A non-null description then adds a fatal-error record aimed at
 * TrafficControlDevicesPresentDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficControlDevicesPresentDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public TrafficControlDevicesPresentDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With an empty list Any returns false, so a description is rejected then as well.
            // Only null passes; an empty string still counts as present.
            if (!target.TrafficControlDevicesPresent.Any(x => x.RequiresDescription))
            {
                if (target.TrafficControlDevicesPresentDescription != null)
                {
                    report
                    .AddRecord(ValidationStatus.FatalError)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.TrafficControlDevicesPresentDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficControlDevicesPresentDescription)} must be null if {nameof(target.TrafficControlDevicesPresent)} does not have the {nameof(TrafficControlDeviceType.RequiresDescription)} tag.");
                }
            }
        }
    }
}
