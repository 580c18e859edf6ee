/*
 * Recommends recording a traffic control device on some vehicle when the primary or the secondary
 * contributing factor is traffic control. The record appears only if there is at least one
 * vehicle, and every vehicle has non-null, non-empty present and inoperative-or-missing lists with
 * no Yes entry in either list. The record targets both device properties on every vehicle.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class TrafficControlDevicesMustNotAllBeNoneIfTrafficControlIsAContributingFactor : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="TrafficControlDevicesMustNotAllBeNoneIfTrafficControlIsAContributingFactor" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public TrafficControlDevicesMustNotAllBeNoneIfTrafficControlIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // && binds tighter than ||, so this reads as (primary is non-null and is traffic
            // control) or (secondary is non-null and is traffic control).
            if(target.PrimaryContributingFactor != null && target.PrimaryContributingFactor.IsTrafficControl || target.SecondaryContributingFactor != null && target.SecondaryContributingFactor.IsTrafficControl) {
                // Any one of these stops the rule: no vehicles, or a vehicle with a null or empty
                // list, or a vehicle with a Yes in either list. Example: two vehicles whose four
                // lists hold only non-Yes entries produce a record. Give one of them a Yes, or
                // empty one of its lists, and nothing is reported.
                if(target.Vehicles.Count == 0 || target.Vehicles.Any(v =>
                   v.TrafficControlDevicesPresent == null || v.TrafficControlDevicesInoperativeOrMissing == null ||
                   v.TrafficControlDevicesPresent.Count == 0 || v.TrafficControlDevicesInoperativeOrMissing.Count == 0 ||
                   v.TrafficControlDevicesPresent.Any(t => t.IsYes) || v.TrafficControlDevicesInoperativeOrMissing.Any(t => t.IsYes))) {
                    return;
                }

                // Every vehicle is targeted twice, once for each device property.
                report
                    .AddRecord(ValidationStatus.Recommendation)
                    .ForRule(this)
                    .AddTargets(target.Vehicles, nameof(Vehicle.TrafficControlDevicesPresent))
                    .AddTargets(target.Vehicles, nameof(Vehicle.TrafficControlDevicesInoperativeOrMissing))
                    .Append("At least one vehicle needs to have a traffic control device present, inoperative or missing if \"Traffic control\" is a Contributing Factor.");
            }
        }
    }
}
