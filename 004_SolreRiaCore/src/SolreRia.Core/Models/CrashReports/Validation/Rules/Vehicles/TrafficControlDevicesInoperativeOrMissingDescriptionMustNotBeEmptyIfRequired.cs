/*
 * Requires a description of inoperative or missing traffic control devices when at least one
 * selected device type has RequiresDescription. Otherwise the rule returns without checking. A
 * null, empty or whitespace-only description adds an error record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficControlDevicesInoperativeOrMissingDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public TrafficControlDevicesInoperativeOrMissingDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty list has no item that needs a description, so the rule ends here. This
            // mirrors the must-be-null rule, which then forbids any description.
            if (!target.TrafficControlDevicesInoperativeOrMissing.Any(x => x.RequiresDescription))
            {
                return;
            }
            if (String.IsNullOrWhiteSpace(target.TrafficControlDevicesInoperativeOrMissingDescription))
            {
                report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.TrafficControlDevicesInoperativeOrMissingDescription))
                .Append("You must describe the traffic control devices that were inoperative or missing for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
