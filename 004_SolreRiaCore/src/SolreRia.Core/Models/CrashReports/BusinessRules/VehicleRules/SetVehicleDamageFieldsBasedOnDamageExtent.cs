using System.Linq;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules;

public class SetVehicleDamageFieldsBasedOnDamageExtent : CrashReportChildBusinessRuleBase<Vehicle>
{
    public SetVehicleDamageFieldsBasedOnDamageExtent(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.DamageExtent))
    {
    }

    protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
    {
        // A null extent is handled like Yes. Real damage data stays, but no-damage and
        // not-at-scene placeholders are removed. Extents other than Yes, No or Unknown leave both
        // fields untouched.
        if (model.DamageExtent == null || model.DamageExtent.IsYes)
        {
            // Clear Initial Point of Contact if it is "No Damage" or "Vehicle Not At The Scene"
            if (model.InitialPointOfContact is not null)
            {
                if (model.InitialPointOfContact.IsNoDamage || model.InitialPointOfContact.IsVehicleNotAtScene)
                {
                    model.InitialPointOfContact = null;
                }
            }

            // Clear Damaged Areas if they contain "No Damage" or "Vehicle Not At The Scene"
            if (model.DamagedAreas.Any(a => a.IsNoDamage || a.IsVehicleNotAtScene))
            {
                // A single placeholder entry empties the whole list, including any real areas
                // listed beside it.
                model.DamagedAreas.Clear();
            }
        }
        else if (model.DamageExtent.IsNo)
        {
            // When Vehicle Damaged is "No" Set Initial Point of Contact and Damaged Areas are set to "No Damage"
            model.InitialPointOfContact = referenceData.GetFirstOrDefault<VehicleArea>(area => area.IsNoDamage);
            // The list is cleared before adding, so it holds exactly the single no-damage entry.
            model.DamagedAreas.Clear();
            model.DamagedAreas.Add(referenceData.GetFirstOrDefault<VehicleArea>(area => area.IsNoDamage));
        }
        else if (model.DamageExtent.IsUnknown)
        {
            // When Vehicle Damaged is "Unknown" Set Initial Point of Contact and Damaged Areas are set to "Vehicle Not At The Scene"
            model.InitialPointOfContact = referenceData.GetFirstOrDefault<VehicleArea>(area => area.IsVehicleNotAtScene); ;
            // The list is cleared before adding, so it holds exactly the single not-at-scene
            // entry, which matches the initial point of contact.
            model.DamagedAreas.Clear();
            model.DamagedAreas.Add(referenceData.GetFirstOrDefault<VehicleArea>(area => area.IsVehicleNotAtScene));
        }
    }
}
