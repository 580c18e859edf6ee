/*
 * Requires at least one entry in the vehicle's list of inoperative or missing traffic control
 * devices. An empty list adds an error record aimed at that list.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficControlDevicesInoperativeOrMissingMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public TrafficControlDevicesInoperativeOrMissingMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Count is read without a null check, so the list is expected to exist even when
            // nothing has been chosen; an empty list is the only failing case.
            if (target.TrafficControlDevicesInoperativeOrMissing.Count == 0)
            {
                report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.TrafficControlDevicesInoperativeOrMissing))
                .Append("You must select the types of traffic control devices that were inoperative or missing for " + MetadataProvider.GetHumanReadableDescription(target) + ", if any.");
            }
        }
    }
}
