using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    /// <summary>
    /// Applies when DamageExtent is flagged IsUnknown. Initial point of contact must then be
    /// flagged IsVehicleNotAtScene, and at least one damaged area must carry that flag too.
    /// </summary>
    public class VehicleDamageFieldsMustBeVehicleNotAtSceneIfDamageExtentIsVehicleNotAtScene : ValidationRuleBase<Vehicle>
    {
        public VehicleDamageFieldsMustBeVehicleNotAtSceneIfDamageExtentIsVehicleNotAtScene(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Bail out unless all required data dependencies for this validation rule have been provided...
            if (target.DamageExtent == null) return; // eCrash 40003
            // Any of the three fields being empty skips the whole rule. A non-empty DamagedAreas
            // list is required even though only the second check reads it.
            if (target.InitialPointOfContact == null) return; // eCrash 21002
            if (target.DamagedAreas == null || target.DamagedAreas.Count == 0) return; // eCrash 21003



            // if the user has indicated that damage extent is (D) vehicle not at scene
            if (target.DamageExtent.IsUnknown)
            {
                // the user must also indicate that (1) page 2 of 2: initial point of contact [...] is (14) vehicle not at scene
                if (!target.InitialPointOfContact.IsVehicleNotAtScene)
                {
                    report.AddRecord(ValidationStatus.NotApplicable)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.InitialPointOfContact))
                        .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.InitialPointOfContact)} must have a {ReferenceDataBase.TagNames.VehicleNotAtScene} tag if {nameof(Vehicle.DamageExtent)} has the Unknown tag.");
                    // Returning here means a vehicle gets at most one record from this rule. The
                    // damaged-area check is only reported once the point of contact passes.
                    return;
                }

                // and the user must also select (A) in list of vehicle not at scene for the (2) damaged area(s) of vehicle
                if (!target.DamagedAreas.Any(area => area.IsVehicleNotAtScene))
                {
                    report.AddRecord(ValidationStatus.NotApplicable)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.DamagedAreas))
                        .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.DamagedAreas)} must have one item with the {ReferenceDataBase.TagNames.VehicleNotAtScene} tag if {nameof(Vehicle.DamageExtent)} has the Unknown tag.");
                }
            }
        }
    }
}
