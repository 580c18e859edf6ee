/*
 * Recommends a correction when the roadway environmental contributing circumstances include a
 * traffic control device but no vehicle records one. The checks run in order: with no
 * circumstances there is nothing to check, a vehicle with both device lists empty stops the rule,
 * and a record is added only when every vehicle's present and inoperative-or-missing entries are
 * all No. The record targets the circumstances on the report and both device lists on every
 * vehicle.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class TrafficControlDeviceTypeMustNotBeNoneIfRoadwayEnvironmentalContributingCircumstancesIncludesTrafficControlDevice : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="TrafficControlDeviceTypeMustNotBeNoneIfRoadwayEnvironmentalContributingCircumstancesIncludesTrafficControlDevice" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public TrafficControlDeviceTypeMustNotBeNoneIfRoadwayEnvironmentalContributingCircumstancesIncludesTrafficControlDevice(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            if(target.RoadwayEnvironmentalContributingCircumstances.Count == 0) {
                return;
            }

            // A vehicle with both lists empty ends the rule here. A record therefore needs every
            // vehicle to have at least one entry in one of its two lists.
            if(target.Vehicles.Any(v => v.TrafficControlDevicesPresent.Count == 0 && v.TrafficControlDevicesInoperativeOrMissing.Count == 0)) {
                return;
            }

            if(target.RoadwayEnvironmentalContributingCircumstances.Any(x => x.IsTrafficControlDevice)) {
                // All is true for an empty list, so a vehicle with one empty list and one list
                // holding only No entries still counts as recording no device. With no vehicles at
                // all, both checks pass vacuously and the record targets only the report. Example:
                // vehicle A has present {No} and inoperative {}, vehicle B has {No} and {No}; the
                // result is a record.
                if(target.Vehicles.All(v => v.TrafficControlDevicesPresent.All(d => d.IsNo) &&
                                            v.TrafficControlDevicesInoperativeOrMissing.All(d => d.IsNo))) {
                    ValidationRecord record = report
                            .AddRecord(ValidationStatus.Recommendation)
                            .ForRule(this)
                            .AddTarget(target, nameof(CrashReport.RoadwayEnvironmentalContributingCircumstances))
                            .Append("At least one vehicle must have record of a traffic control device if the roadway environmental contributing circumstances indicate a traffic control device.");
                    // Each vehicle is targeted on both device properties, so every place a device
                    // could be entered is marked.
                    foreach(Vehicle v in target.Vehicles) {
                        record
                            .AddTarget(v, nameof(Vehicle.TrafficControlDevicesPresent))
                            .AddTarget(v, nameof(Vehicle.TrafficControlDevicesInoperativeOrMissing));
                    }
                }
            }
        }
    }
}
