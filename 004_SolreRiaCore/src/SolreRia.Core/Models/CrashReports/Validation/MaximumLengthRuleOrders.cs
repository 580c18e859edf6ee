/*
 * Registers a default order value of 0.000 with ValidationComparer for the maximum-length rule
 * types. These cover crash report text fields: creator and road fields, driver licence and action
 * descriptions, restraint and air bag descriptions, people's names, addresses and medical details,
 * train crossing, operator and track owner fields, and a motor carrier phone number. The
 * constructor calls the static DefineRuleOrder, which can also be called without an instance. The
 * values are set through static calls, so ValidationComparer holds them, and they must be
 * registered before any comparison that depends on them. The number is the same one the null-entry
 * list rules receive in ListCannotContainNullRuleOrders.
 */
using ECrash.Core.Ioc;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.Validation.Rules;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;
using SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

namespace SolreRia.Core.Models.CrashReports.Validation
{
	/// <summary>
	/// Has no fields; building it has one effect only, the registration in DefineRuleOrder.
	/// </summary>
	[Startable]
	[Singleton]
	public class MaximumLengthRuleOrders
	{
		/// <summary>
		/// Forwards to the static method, so building an instance is enough to register the orders.
		/// </summary>
		public MaximumLengthRuleOrders()
		{
			DefineRuleOrder();
		}

		/// <summary>
		/// Each type name here must resolve to exactly one class across the imported namespaces. A
		/// rule from a namespace missing from the usings needs a new using. A rule whose name
		/// clashes with another imported type needs a qualified name, as the null-entry list file
		/// does for its two passenger rules.
		/// </summary>
		public static void DefineRuleOrder()
		{
			// All entries pass 0.000, so no type here ends up with a value different from another;
			// the blank-line groups only gather related fields, and only a different number would
			// set a rule apart.
			ValidationComparer.SetDefaultOrder(typeof(CreatorUsernameMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TroopRegionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(RoadTypeMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(IntersectingRoadNameMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(IntersectingRoadTypeMustBeWithinMaximumLength), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(DriverLicenseStateDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DriverLicenseNumberMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(CommercialDriverLicenseStatusDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DriverLicenseEndorsementsDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DriverLicenseRestrictionsDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DriverActionsDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AvoidanceManeuverDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(PreCollisionStabilityDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(VisionObscurementDescriptionMustBeWithinMaximumLength), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(CertificationNumberMustBeWithinMaximumLength), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(TypeDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(ActionPriorToCrashDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(ContributingCircumstancesDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(LocationDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(SafetyEquipmentDescriptionMustBeWithinMaximumLength), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(RestraintSystemTypeDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AirBagDeploymentsDescriptionMustBeWithinMaximumLength), 0.000);

			// Person fields: names, address parts, phone, race and the emergency medical entries.
			// If another imported namespace ever gains a type with one of these generic names, the
			// typeof here becomes ambiguous.
			ValidationComparer.SetDefaultOrder(typeof(LastNameMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(FirstNameMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(MiddleNameMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(NameSuffixMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AddressStreetMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AddressCityMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AddressStateDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AddressPostalCodeMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(PhoneNumberMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(RaceDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(IncidentResponderDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(MedicalTransportationTypeDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(EmsResponseAgencyDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(EmsResponseRunNumberMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(MedicalFacilityReceivingPatientDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(MedicalUniqueIdentifierMustBeWithinMaximumLength), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(CrossingSurfaceMaterialDescriptionMustBeWithinMaximumLength), 0.000);
			// The operator and track owner address rules are separate types from the person
			// address rules above, so each needs its own line.
			ValidationComparer.SetDefaultOrder(typeof(OperatorAddressStreetMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(OperatorAddressCityMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(OperatorAddressStateDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(OperatorAddressPostalCodeMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TrackOwnerAddressStreetMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TrackOwnerAddressCityMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TrackOwnerAddressStateDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TrackOwnerAddressPostalCodeMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(WarningDevicesDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AdvanceWarningDevicesDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(ActiveWarningDeviceStatusesDescriptionMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(MakeMustBeWithinMaximumLength), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(StruckCarTypeMustBeWithinMaximumLength), 0.000);

			// Registered on its own after the train block, with the same 0.000 as every other
			// entry.
			ValidationComparer.SetDefaultOrder(typeof(MotorCarrierPhoneNumberMustBeWithinMaximumLength), 0.000);
		}
	}
}
