/*
 * Rejects a description of inoperative or missing traffic control devices when no selected device
 * type requires one. If no item in the list has RequiresDescription, a non-null description adds a
 * fatal-error record. An empty list counts as none requiring a description, so any description
 * then fails.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficControlDevicesInoperativeOrMissingDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public TrafficControlDevicesInoperativeOrMissingDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any stops at the first matching item. A single device type that needs a description
            // is enough to allow the text, even alongside others that do not.
            if (!target.TrafficControlDevicesInoperativeOrMissing.Any(x => x.RequiresDescription))
            {
                if (target.TrafficControlDevicesInoperativeOrMissingDescription != null)
                {
                    report
                    .AddRecord(ValidationStatus.FatalError)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.TrafficControlDevicesInoperativeOrMissingDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficControlDevicesInoperativeOrMissingDescription)} must be null if {nameof(target.TrafficControlDevicesInoperativeOrMissing)} does not have the {nameof(TrafficControlDeviceType.RequiresDescription)} tag.");
                }
            }
        }
    }
}
