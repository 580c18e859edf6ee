/*
 * Checks that a crash marked as directly school-bus related has at least one vehicle whose usage
 * is school bus. Vehicles are scanned in order: the first school bus ends the rule without a
 * record, and vehicles with no usage are collected along the way. If any vehicle lacked a usage,
 * the result is an Error aimed at those vehicles. If every usage was set and none is a school bus,
 * the result is a Recommendation aimed at every vehicle and at SchoolBusRelation.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    /// <summary>
    /// Validate:
    ///   R5133 for each vehicle: If the crash is directly school bus-related, then the sum of the vehicles (RC5133 sum(for each vehicle)(VEHTYPEC == 07)) should be greater than 0 (R)
    /// </summary>
    public class VehiclesMustHaveAtLeastOneSchoolBusIfCrashIsDirectlySchoolBusRelated : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="VehiclesMustHaveAtLeastOneSchoolBusIfCrashIsDirectlySchoolBusRelated" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public VehiclesMustHaveAtLeastOneSchoolBusIfCrashIsDirectlySchoolBusRelated(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // VehiclesMustNotBeEmpty reports an empty list, so there is nothing to scan here.
            if(target.Vehicles.Count == 0) {
                return;
            }

            // SchoolBusRelationMustNotBeEmpty reports a null relation.
            if(target.SchoolBusRelation == null) {
                return;
            }

            if(target.SchoolBusRelation.IsDirect) {
                // Vehicles with unknown usage are collected so the Error can point at just those
                // vehicles.
                var vehiclesWithoutVehicleUsage = new List<Vehicle>();
                foreach(Vehicle vehicle in target.Vehicles) {
                    if(vehicle.VehicleUsage == null) {
                        vehiclesWithoutVehicleUsage.Add(vehicle);
                        continue;
                    }

                    // Returning here clears the rule even if usage-less vehicles were already
                    // collected. One school bus anywhere is enough.
                    if(vehicle.VehicleUsage.IsSchoolBus) {
                        return;
                    }
                }

                // Example: three vehicles, one with null usage and two that are not school buses,
                // give an Error that targets only the first. With all three usages set and none a
                // school bus, a Recommendation targets all three and the relation.
                ValidationStatus validationStatus = vehiclesWithoutVehicleUsage.Count > 0 ? ValidationStatus.Error : ValidationStatus.Recommendation;
                ValidationRecord validationRecord = report
                    .AddRecord(validationStatus)
                    .ForRule(this)
                    .Append("The list of vehicles must contain at least one school bus if the crash directly involves a school bus.");
                if(vehiclesWithoutVehicleUsage.Count > 0) {
                    validationRecord.AddTargets(vehiclesWithoutVehicleUsage, nameof(Vehicle.VehicleUsage));
                } else {
                    validationRecord.AddTargets(target.Vehicles, nameof(Vehicle.VehicleUsage));
                    validationRecord.AddTarget(target, nameof(CrashReport.SchoolBusRelation));
                }
            }
        }
    }
}
