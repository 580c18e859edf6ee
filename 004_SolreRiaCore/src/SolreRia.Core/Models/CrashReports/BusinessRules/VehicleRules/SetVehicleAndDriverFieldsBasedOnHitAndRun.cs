/*
 * Fills in or clears "unknown" placeholders on a crash-report vehicle and its driver, depending on
 * whether the hit-and-run details say the vehicle or driver left the scene. The vehicle and the
 * driver are each decided on their own, so all four mixes of left and stayed are handled. When one
 * has left, every empty field gets an unknown flag or a reference entry picked from the reference
 * data filter, and fields that already hold values are kept. When one stayed, those flags are
 * reset and only the placeholder reference values are cleared, so real entries survive and the
 * rule can run again after the answer changes.
 */
using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// Works on one vehicle of a crash report and relies on the base class to supply the reference
    /// data filter that every default below is drawn from.
    /// </summary>
    public class SetVehicleAndDriverFieldsBasedOnHitAndRun : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetVehicleAndDriverFieldsBasedOnHitAndRun(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, "HitAndRun")
        {
        }

        /// <summary>
        /// Reads and writes only the given vehicle, its driver and the driver's condition info,
        /// using the filter both to pick placeholder entries and to find the same entries again
        /// when they must be removed.
        /// </summary>
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // The hit-and-run section drives both halves of the rule; without it neither branch
            // can decide anything.
            var hitAndRun = model.HitAndRun;
            // With no hit-and-run details the vehicle and driver are left untouched, so existing
            // unknown flags and placeholders stay as they were.
            if (hitAndRun == null)
            {
                return;
            }

            // The vehicle branch only fills gaps: each check tests for an empty value first, so
            // anything already entered is never overwritten.
            if (hitAndRun.VehicleLeftScene)
            {
                // If a vehicle has left the scene, then these fields can be unknown
                if (string.IsNullOrWhiteSpace(model.Vin))
                {
                    // Blank or whitespace VINs count as missing, so "  " also sets the flag.
                    model.IsVinUnknown = true;
                }

                if (model.BodyType == null)
                {
                    // Reference-typed fields get the filter's unknown entry rather than a flag, so
                    // they carry a concrete value that the stayed branch can recognise later
                    // through IsUnknown.
                    model.BodyType = referenceData.GetUnknown<VehicleBodyType>();
                }

                if (!model.ModelYear.HasValue)
                {
                    model.IsModelYearUnknown = true;
                }

                // Make must be filled before Model, because the model lookup below matches on the
                // make's code.
                if (model.Make == null)
                {
                    model.Make = referenceData.GetUnknown<VehicleMake>();
                }

                if (model.Model == null)
                {
                    // Picks the unknown model belonging to the current make; if Make is still null
                    // the ?. makes the compared code null, so the match falls to an unknown model
                    // whose make code is also null.
                    model.Model = referenceData.GetFirstOrDefault<VehicleModel>(x => x.IsUnknown && x.MakeCode == model.Make?.Code);
                }

                if (model.Color == null)
                {
                    model.Color = referenceData.GetUnknown<VehicleColor>();
                }

                // Tag year, state and number are only marked unknown when the tag is not flagged
                // missing, so a missing tag is never also reported as an unknown tag.
                if (!model.IsTagMissing)
                {
                    if (!model.TagYear.HasValue)
                    {
                        model.IsTagYearUnknown = true;
                    }

                    if (model.TagState == null)
                    {
                        model.IsTagStateUnknown = true;
                    }

                    if (string.IsNullOrWhiteSpace(model.TagNumber))
                    {
                        model.IsTagNumberUnknown = true;
                    }
                }

                if (string.IsNullOrWhiteSpace(model.OwnerName))
                {
                    model.IsOwnerNameUnknown = true;
                }

                // The owner address is unknown only when all five parts are blank; a city alone is
                // enough to keep the flag off.
                if (string.IsNullOrWhiteSpace(model.OwnerAddressStreet) &&
                    string.IsNullOrWhiteSpace(model.OwnerAddressCity) &&
                    model.OwnerAddressState == null &&
                    string.IsNullOrWhiteSpace(model.OwnerAddressStateDescription) &&
                    string.IsNullOrWhiteSpace(model.OwnerAddressPostalCode))
                {
                    model.IsOwnerAddressUnknown = true;
                }

                // The five insurance flags are set only for a vehicle not marked uninsured, since
                // an uninsured vehicle has no policy details to be unknown.
                if (!model.IsUninsured)
                {
                    if (string.IsNullOrWhiteSpace(model.LiabilityInsuranceCompany))
                    {
                        model.IsLiabilityInsuranceCompanyUnknown = true;
                    }

                    if (string.IsNullOrWhiteSpace(model.LiabilityInsuranceCompanyPhoneNumber))
                    {
                        model.IsLiabilityInsuranceCompanyPhoneNumberUnknown = true;
                    }

                    if (string.IsNullOrWhiteSpace(model.LiabilityInsuranceNaicNumber))
                    {
                        model.IsLiabilityInsuranceNaicNumberUnknown = true;
                    }
                
                    if (string.IsNullOrWhiteSpace(model.LiabilityInsurancePolicyNumber))
                    {
                        model.IsLiabilityInsurancePolicyNumberUnknown = true;
                    }

                    if (!model.LiabilityInsurancePolicyExpirationDate.HasValue)
                    {
                        model.IsLiabilityInsurancePolicyExpirationDateUnknown = true;
                    }
                }

                if (model.DamageExtent == null)
                {
                    model.DamageExtent = referenceData.GetUnknown<VehicleDamageExtent>();
                }

                if (model.InitialPointOfContact == null)
                {
                    // The initial point of contact uses the vehicle area marked as
                    // vehicle-not-at-scene rather than a generic unknown entry.
                    model.InitialPointOfContact = referenceData.GetFirstOrDefault<VehicleArea>(area => area.IsVehicleNotAtScene);
                }

                // The same not-at-scene area is added to the damaged areas, but only when the list
                // is empty, so areas already recorded are kept and no placeholder is mixed in with
                // them.
                if (model.DamagedAreas.Count == 0)
                {
                    model.DamagedAreas.Add(referenceData.GetFirstOrDefault<VehicleArea>(x => x.IsVehicleNotAtScene));
                }

                if (model.VehicleUsage == null)
                {
                    model.VehicleUsage = referenceData.GetUnknown<VehicleUsage>();
                }

                if (model.EmergencyVehicleUsage == null)
                {
                    model.EmergencyVehicleUsage = referenceData.GetUnknown<EmergencyVehicleUsage>();
                }

                if (model.Maneuver == null)
                {
                    model.Maneuver = referenceData.GetUnknown<VehicleManeuver>();
                }

                if (model.ManeuverReason == null)
                {
                    model.ManeuverReason = referenceData.GetUnknown<VehicleManeuverReason>();
                }

                if (model.Lighting == null)
                {
                    model.Lighting = referenceData.GetUnknown<VehicleLighting>();
                }

                if (model.TravelDirection == null)
                {
                    model.TravelDirection = referenceData.GetUnknown<VehicleTravelDirection>();
                }

                if (model.ContributingCircumstance == null)
                {
                    model.ContributingCircumstance = referenceData.GetUnknown<VehicleContributingCircumstance>();
                }

                if (!model.DistanceTraveledAfterImpact.HasValue)
                {
                    model.IsDistanceTraveledAfterImpactUnknown = true;
                }

                // Skidmarks are marked not applicable, not unknown, and only when all four lengths
                // are absent; one recorded length keeps the flag off.
                if (!model.SkidmarkLengthFrontLeft.HasValue &&
                    !model.SkidmarkLengthFrontRight.HasValue &&
                    !model.SkidmarkLengthRearLeft.HasValue &&
                    !model.SkidmarkLengthRearRight.HasValue)
                {
                    model.IsSkidmarkLengthNotApplicable = true;
                }

                if (model.TowStatus == null)
                {
                    // Tow status defaults to the No entry instead of unknown, which is why the
                    // stayed branch clears No values rather than unknown ones.
                    model.TowStatus = referenceData.GetNo<TowStatus>();
                }

                if (model.AutomationSystemLevelPresent == null)
                {
                    model.AutomationSystemLevelPresent = referenceData.GetUnknown<VehicleAutomationSystemLevel>();
                }

                if (model.AutomationSystemLevelEngaged == null)
                {
                    model.AutomationSystemLevelEngaged = referenceData.GetUnknown<VehicleAutomationSystemLevel>();
                }

                if (model.VehicleConfiguration == null)
                {
                    model.VehicleConfiguration = referenceData.GetUnknown<VehicleConfiguration>();
                }

                if (model.HazardousMaterialsPlacardStatus == null)
                {
                    model.HazardousMaterialsPlacardStatus = referenceData.GetUnknown<HazardousMaterialsPlacardStatus>();
                }
            }
            else
            {
                // If a vehicle has not left the scene, then these fields cannot be unknown
                model.IsVinUnknown = false;
                // From here on, the vehicle stayed: plain flags are reset unconditionally, while
                // reference fields are nulled only when they hold the placeholder, so a real body
                // type is kept.
                if (model.BodyType?.IsUnknown ?? false)
                {
                    model.BodyType = null;
                }

                // Model year has no reference placeholder, so resetting the flag is all that is
                // needed.
                model.IsModelYearUnknown = false;
                if (model.Make?.IsUnknown ?? false)
                {
                    model.Make = null;
                }

                if (model.Model?.IsUnknown ?? false)
                {
                    model.Model = null;
                }

                if (model.Color?.IsUnknown ?? false)
                {
                    model.Color = null;
                }

                model.IsTagYearUnknown = false;

                model.IsTagStateUnknown = false;

                model.IsTagNumberUnknown = false;

                model.IsOwnerNameUnknown = false;


                model.IsOwnerAddressUnknown = false;

                model.IsLiabilityInsuranceCompanyUnknown = false;

                model.IsLiabilityInsuranceCompanyPhoneNumberUnknown = false;

                model.IsLiabilityInsuranceNaicNumberUnknown = false;

                model.IsLiabilityInsurancePolicyNumberUnknown = false;

                model.IsLiabilityInsurancePolicyExpirationDateUnknown = false;

                if (model.DamageExtent?.IsUnknown ?? false)
                {
                    model.DamageExtent = null;
                }

                // Clears the contact point only when it is the not-at-scene area, the same marker
                // the left-scene branch assigns.
                if (model.InitialPointOfContact?.IsVehicleNotAtScene ?? false)
                {
                    model.InitialPointOfContact = null;
                }
                // Removes the not-at-scene area that the left-scene branch may have added, leaving
                // every other damaged area in the list.
                model.DamagedAreas.Remove(referenceData.GetFirstOrDefault<VehicleArea>(x => x.IsVehicleNotAtScene));

                if (model.VehicleUsage?.IsUnknown ?? false)
                {
                    model.VehicleUsage = null;
                }

                if (model.EmergencyVehicleUsage?.IsUnknown ?? false)
                {
                    model.EmergencyVehicleUsage = null;
                }

                if (model.Maneuver?.IsUnknown ?? false)
                {
                    model.Maneuver = null;
                }

                if (model.ManeuverReason?.IsUnknown ?? false)
                {
                    model.ManeuverReason = null;
                }

                if (model.Lighting?.IsUnknown ?? false)
                {
                    model.Lighting = null;
                }

                if (model.TravelDirection?.IsUnknown ?? false)
                {
                    model.TravelDirection = null;
                }

                if (model.ContributingCircumstance?.IsUnknown ?? false)
                {
                    model.ContributingCircumstance = null;
                }

                model.IsDistanceTraveledAfterImpactUnknown = false;

                // Both skidmark flags are reset here, including the unknown one, which the
                // left-scene branch never sets.
                model.IsSkidmarkLengthNotApplicable = false;
                model.IsSkidmarkLengthUnknown = false;

                // Any tow status with IsNo set is cleared, whether it was the default above or
                // entered by hand, so a later left-scene run will refill it with No.
                if (model.TowStatus?.IsNo ?? false)
                {
                    model.TowStatus = null;
                }

                if (model.AutomationSystemLevelPresent?.IsUnknown ?? false)
                {
                    model.AutomationSystemLevelPresent = null;
                }

                if (model.AutomationSystemLevelEngaged?.IsUnknown ?? false)
                {
                    model.AutomationSystemLevelEngaged = null;
                }

                if (model.VehicleConfiguration?.IsUnknown ?? false)
                {
                    model.VehicleConfiguration = null;
                }

                if (model.HazardousMaterialsPlacardStatus?.IsUnknown ?? false)
                {
                    model.HazardousMaterialsPlacardStatus = null;
                }
            }
            // The driver decision is independent of the vehicle one; for example a vehicle that
            // stayed with a driver who fled still gets the driver defaults.
            if (hitAndRun.DriverLeftScene)
            {
                // If a driver has left the scene, then these fields can be unknown
                var driver = model.Driver ?? new Driver();
                // Assigning back to the model keeps a newly created driver, so the defaults filled
                // below are attached to the vehicle rather than lost.
                model.Driver = driver;

                // The name is unknown only when first, middle, last name and suffix are all blank.
                if (string.IsNullOrWhiteSpace(driver.FirstName) &&
                    string.IsNullOrWhiteSpace(driver.MiddleName) &&
                    string.IsNullOrWhiteSpace(driver.LastName) &&
                    string.IsNullOrWhiteSpace(driver.NameSuffix))
                {
                    driver.IsNameUnknown = true;
                }

                // As with the owner, the driver address is unknown only when every one of its five
                // parts is blank.
                if (string.IsNullOrWhiteSpace(driver.AddressStreet) &&
                    string.IsNullOrWhiteSpace(driver.AddressCity) &&
                    driver.AddressState == null &&
                    string.IsNullOrWhiteSpace(driver.AddressStateDescription) &&
                    string.IsNullOrWhiteSpace(driver.AddressPostalCode))
                {
                    driver.IsAddressUnknown = true;
                }

                if (string.IsNullOrWhiteSpace(driver.PhoneNumber))
                {
                    driver.IsPhoneNumberUnknown = true;
                }

                // Age is only marked unknown when the date of birth is unknown too
                if (!driver.DateOfBirth.HasValue)
                {
                    // Date of birth is marked unknown whenever it is absent, before age is
                    // considered.
                    driver.IsDateOfBirthUnknown = true;
                }
                // Tests the flag rather than the date, so a flag that was already true also lets
                // age be marked. Example: no date of birth and Age 34 gives date unknown but age
                // known; no date and no age gives both unknown.
                if (driver.IsDateOfBirthUnknown)
                {
                    if (!driver.Age.HasValue)
                    {
                        driver.IsAgeUnknown = true;
                    }
                }

                if (driver.Sex == null)
                {
                    driver.Sex = referenceData.GetUnknown<Sex>();
                }

                if (driver.Race == null)
                {
                    driver.Race = referenceData.GetUnknown<Race>();
                }

                if (driver.Ethnicity == null)
                {
                    driver.Ethnicity = referenceData.GetUnknown<Ethnicity>();
                }

                if (driver.IncidentResponder == null)
                {
                    driver.IncidentResponder = referenceData.GetUnknown<IncidentResponder>();
                }

                if (driver.InjuryStatus == null)
                {
                    // Injury status takes the first entry whose IsInjury is false, not an unknown
                    // entry; the stayed branch below clears any non-injury status to match.
                    driver.InjuryStatus = referenceData.GetFirstOrDefault<InjuryStatus>(x => !x.IsInjury);
                }

                if (driver.MedicalTransportationType == null)
                {
                    driver.MedicalTransportationType = referenceData.GetUnknown<MedicalTransportationType>();
                }

                if (driver.EmsResponseAgency == null)
                {
                    driver.EmsResponseAgency = referenceData.GetUnknown<EmergencyMedicalService>();
                }

                if (string.IsNullOrWhiteSpace(driver.EmsResponseRunNumber))
                {
                    driver.IsEmsResponseRunNumberUnknown = true;
                }

                if (driver.MedicalFacilityReceivingPatient == null)
                {
                    driver.MedicalFacilityReceivingPatient = referenceData.GetUnknown<MedicalFacility>();
                }

                if (string.IsNullOrWhiteSpace(driver.MedicalUniqueIdentifier))
                {
                    driver.IsMedicalUniqueIdentifierUnknown = true;
                }

                if (driver.DriverLicenseStatus == null)
                {
                    driver.DriverLicenseStatus = referenceData.GetUnknown<DriverLicenseStatus>();
                }

                if (driver.RestraintSystemType == null)
                {
                    // Restraint type must be an unknown entry that is also not a yes entry, so an
                    // entry marked both ways is skipped.
                    driver.RestraintSystemType = referenceData.GetFirstOrDefault<RestraintSystemType>(x => x.IsUnknown && !x.IsYes);
                }

                if (driver.ImproperRestraintSystemUsage == null)
                {
                    driver.ImproperRestraintSystemUsage = referenceData.GetUnknown<ImproperRestraintSystemUsage>();
                }

                if (driver.Ejection == null)
                {
                    driver.Ejection = referenceData.GetUnknown<Ejection>();
                }

                // Extrication defaults to No, and the stayed branch clears No entries in turn.
                if (driver.Extrication == null)
                {
                    driver.Extrication = referenceData.GetNo<Extrication>();
                }

                // Air bag deployments get an unknown entry only when the vehicle also left the
                // scene; a driver who fled from a vehicle still present keeps an empty list.
                if (driver.AirBagDeployments.Count == 0 && hitAndRun.VehicleLeftScene)
                {
                    driver.AirBagDeployments.Add(referenceData.GetUnknown<AirBagDeployment>());
                }

                // Conditions and driver actions, like damaged areas, only receive a placeholder
                // when empty, so recorded entries are never mixed with an unknown one.
                if (driver.ConditionInfo.Conditions.Count == 0)
                {
                    driver.ConditionInfo.Conditions.Add(referenceData.GetUnknown<Condition>());
                }

                if (driver.ConditionInfo.DistractionAction == null)
                {
                    driver.ConditionInfo.DistractionAction = referenceData.GetUnknown<DistractionAction>();
                }

                if (driver.ConditionInfo.DistractionSource == null)
                {
                    driver.ConditionInfo.DistractionSource = referenceData.GetUnknown<DistractionSource>();
                }

                if (driver.ConditionInfo.AlcoholUseSuspicion == null)
                {
                    driver.ConditionInfo.AlcoholUseSuspicion = referenceData.GetUnknown<AlcoholUseSuspicion>();
                }

                if (driver.ConditionInfo.DrugUseSuspicion == null)
                {
                    driver.ConditionInfo.DrugUseSuspicion = referenceData.GetUnknown<DrugUseSuspicion>();
                }

                if (driver.SpeedingRelation == null)
                {
                    driver.SpeedingRelation = referenceData.GetUnknown<SpeedingRelation>();
                }

                if (driver.AvoidanceManeuver == null)
                {
                    driver.AvoidanceManeuver = referenceData.GetUnknown<DriverAvoidanceManeuver>();
                }

                if (driver.PreCollisionStability == null)
                {
                    driver.PreCollisionStability = referenceData.GetUnknown<PreCollisionStability>();
                }

                if (driver.VisionObscurement == null)
                {
                    driver.VisionObscurement = referenceData.GetUnknown<VisionObscurement>();
                }

                if (driver.DriverActions.Count == 0)
                {
                    driver.DriverActions.Add(referenceData.GetUnknown<DriverAction>());
                }
            }
            else if (model.Driver != null)
            {
                // If a driver has not left the scene, then these fields cannot be unknown
                var driver = model.Driver;
                // Reached only when the driver stayed and a driver record exists; with no driver
                // nothing is created or reset.
                driver.IsNameUnknown = false;

                driver.IsAddressUnknown = false;

                driver.IsPhoneNumberUnknown = false;

                driver.IsDateOfBirthUnknown = false;
                // Both date of birth and age flags are reset together, since the left-scene branch
                // may have set either one.
                driver.IsAgeUnknown = false;

                if (driver.Sex?.IsUnknown ?? false)
                {
                    driver.Sex = null;
                }

                if (driver.Race?.IsUnknown ?? false)
                {
                    driver.Race = null;
                }

                if (driver.Ethnicity?.IsUnknown ?? false)
                {
                    driver.Ethnicity = null;
                }

                if (driver.IncidentResponder?.IsUnknown ?? false)
                {
                    driver.IncidentResponder = null;
                }

                // Compares against false so a null status is skipped and only a non-injury status
                // is cleared, mirroring the default chosen in the left-scene branch.
                if (driver.InjuryStatus?.IsInjury == false)
                {
                    driver.InjuryStatus = null;
                }

                if (driver.MedicalTransportationType?.IsUnknown ?? false)
                {
                    driver.MedicalTransportationType = null;
                }

                if (driver.EmsResponseAgency?.IsUnknown ?? false)
                {
                    driver.EmsResponseAgency = null;
                }

                driver.IsEmsResponseRunNumberUnknown = false;

                if (driver.MedicalFacilityReceivingPatient?.IsUnknown ?? false)
                {
                    driver.MedicalFacilityReceivingPatient = null;
                }

                driver.IsMedicalUniqueIdentifierUnknown = false;

                if (driver.DriverLicenseStatus?.IsUnknown ?? false)
                {
                    driver.DriverLicenseStatus = null;
                }

                if (driver.RestraintSystemType?.IsUnknown ?? false)
                {
                    driver.RestraintSystemType = null;
                }

                if (driver.ImproperRestraintSystemUsage?.IsUnknown ?? false)
                {
                    driver.ImproperRestraintSystemUsage = null;
                }

                if (driver.Ejection?.IsUnknown ?? false)
                {
                    driver.Ejection = null;
                }

                // Clears No extrication, matching the No default assigned when the driver left.
                if (driver.Extrication?.IsNo ?? false)
                {
                    driver.Extrication = null;
                }

                // Removes the unknown air bag entry regardless of whether the vehicle left, since
                // it may remain from an earlier run where both had left.
                driver.AirBagDeployments.Remove(referenceData.GetUnknown<AirBagDeployment>());

                // Only the unknown condition entry is removed; real conditions recorded for the
                // driver stay in the list.
                driver.ConditionInfo.Conditions.Remove(referenceData.GetUnknown<Condition>());

                if (driver.ConditionInfo.DistractionAction?.IsUnknown ?? false)
                {
                    driver.ConditionInfo.DistractionAction = null;
                }

                if (driver.ConditionInfo.DistractionSource?.IsUnknown ?? false)
                {
                    driver.ConditionInfo.DistractionSource = null;
                }

                if (driver.ConditionInfo.AlcoholUseSuspicion?.IsUnknown ?? false)
                {
                    driver.ConditionInfo.AlcoholUseSuspicion = null;
                }

                if (driver.ConditionInfo.DrugUseSuspicion?.IsUnknown ?? false)
                {
                    driver.ConditionInfo.DrugUseSuspicion = null;
                }

                if (driver.SpeedingRelation?.IsUnknown ?? false)
                {
                    driver.SpeedingRelation = null;
                }

                if (driver.AvoidanceManeuver?.IsUnknown ?? false)
                {
                    driver.AvoidanceManeuver = null;
                }

                if (driver.PreCollisionStability?.IsUnknown ?? false)
                {
                    driver.PreCollisionStability = null;
                }

                if (driver.VisionObscurement?.IsUnknown ?? false)
                {
                    driver.VisionObscurement = null;
                }

                // Removes the unknown driver action placeholder, the last of the list placeholders
                // the left-scene branch can add.
                driver.DriverActions.Remove(referenceData.GetUnknown<DriverAction>());
            }
        }
    }
}
